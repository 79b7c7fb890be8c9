/*
 * Describes one line of a v5 receipt. Unlike the v4 line, it carries a numeric measure in place of
 * unit text, gives its payment object as a plain integer and has no supplier details.
 */
using AtolRestClient.Common.Enums;
using AtolRestClient.Common.Models;
using Newtonsoft.Json;

namespace AtolRestClient.ClientV5.Model
{
    public class Position
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("price")]
        public decimal Price { get; set; }

        [JsonProperty("quantity")]
        public decimal Quantity { get; set; }

        [JsonProperty("measure")]
        public int Measure { get; set; }

        [JsonProperty("sum")]
        public decimal Sum { get; set; }

        [JsonProperty("payment_method")]
        public PaymentMethod PaymentMethod { get; set; }


        /// <summary>
        /// Sent as a bare number; the string-valued PaymentObject enum is not used here.
        /// </summary>
        [JsonProperty("payment_object")]
        public int PaymentObject { get; set; }

        [JsonProperty("vat")]
        public Vat Vat { get; set; }
    }
}
