/*
 * Forms the top-level body of a v5 sell or refund request. Compared with SellDataV4, it has no
 * service or agent_info object, only timestamp, external_id and receipt.
 */
using AtolRestClient.Common.Models;
using Newtonsoft.Json;
using System;
using AtolRestClient.Common.Converters;

namespace AtolRestClient.ClientV5.Model
{
    public class SellDataV5 : ISellData
    {
        [JsonConverter(typeof(DateFormatConverter))]
        [JsonProperty("timestamp")]
        public DateTime Timestamp { get; set; }

        [JsonProperty("external_id")]
        public string ExternalId { get; set; }

        [JsonProperty("receipt")]
        public Receipt Receipt { get; set; }
    }
}
