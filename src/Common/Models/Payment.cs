/*
 * Holds one payment entry of a receipt: its type is a PaymentType written as an integer, and sum
 * is the amount paid that way.
 */
using AtolRestClient.Common.Enums;
using Newtonsoft.Json;

namespace AtolRestClient.Common.Models
{
    public class Payment
    {
        [JsonProperty("type")]
        public PaymentType PaymentType { get; set; }

        [JsonProperty("sum")]
        public decimal Sum { get; set; }
    }
}
