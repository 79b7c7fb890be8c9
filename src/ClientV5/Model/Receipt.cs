/*
 * Holds the receipt object of a v5 sale: client, company, item lines, payments and total. It has
 * no separate VAT list, and it uses List rather than ICollection for its collections.
 */
using AtolRestClient.Common.Models;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AtolRestClient.ClientV5.Model
{
    public class Receipt
    {
        [JsonProperty("client")]
        public Client Client { get; set; }

        [JsonProperty("company")]
        public Company Company { get; set; }

        [JsonProperty("items")]
        public List<Position> Items { get; set; }

        [JsonProperty("payments")]
        public List<Payment> Payments { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }
    }
}
