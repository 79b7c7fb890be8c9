/*
 * Holds the seller details for a receipt: email, sno as its string value, inn and payment address.
 * Unlike Client, it sets no null handling per property.
 */
using AtolRestClient.Common.Enums;
using Newtonsoft.Json;

namespace AtolRestClient.Common.Models
{
    public class Company
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("sno")]
        public Sno Sno { get; set; }

        [JsonProperty("inn")]
        public string Inn { get; set; }

        [JsonProperty("payment_address")]
        public string PaymentAddress { get; set; }
    }
}
