/*
 * Groups the client, company, item lines, payments, total and VAT breakdown of a v4 sale into its
 * receipt object. None of its members carries its own null-handling setting.
 */
using AtolRestClient.Common.Models;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AtolRestClient.ClientV4.Model
{
    public class Receipt
    {
        [JsonProperty("client")]
        public Client Client { get; set; }

        [JsonProperty("company")]
        public Company Company { get; set; }

        [JsonProperty("items")]
        public ICollection<Position> Items { get; set; }

        [JsonProperty("payments")]
        public ICollection<Payment> Payments { get; set; }

        /// <summary>
        /// Total is sent as set and is not checked here against the item or payment sums.
        /// </summary>
        [JsonProperty("total")]
        public decimal Total { get; set; }

        [JsonProperty("vats")]
        public ICollection<Vat> Vats { get; set; }
    }
}
