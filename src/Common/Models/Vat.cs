/*
 * Holds the VAT amount of one kind, used on each item line and in the v4 receipt's vats list; the
 * kind is written as its VatType string.
 */
using AtolRestClient.Common.Enums;
using Newtonsoft.Json;

namespace AtolRestClient.Common.Models
{
    public class Vat
    {
        [JsonProperty("type")]
        public VatType VatType { get; set; }

        [JsonProperty("sum")]
        public decimal Sum { get; set; }
    }
}
