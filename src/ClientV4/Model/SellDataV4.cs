/*
 * Forms the top-level body of a v4 sell or refund request. It is passed to AtolClient as ISellData
 * and serialized by its runtime type, so every property here reaches the JSON.
 */
using AtolRestClient.Common.Converters;
using AtolRestClient.Common.Models;
using Newtonsoft.Json;
using System;

namespace AtolRestClient.ClientV4.Model
{
    public class SellDataV4 : ISellData
    {
        [JsonProperty("external_id")]
        public string ExternalId { get; set; }

        /// <summary>
        /// Written through DateFormatConverter, so the timestamp takes the day-first text form
        /// rather than ISO 8601.
        /// </summary>
        [JsonConverter(typeof(DateFormatConverter))]
        [JsonProperty("timestamp")]
        public DateTime Timestamp { get; set; }

        [JsonProperty("service")]
        public Service Service { get; set; }

        [JsonProperty("receipt")]
        public Receipt Receipt { get; set; }

        /// <summary>
        /// Omitted from the JSON when null.
        /// </summary>
        [JsonProperty("agent_info", NullValueHandling = NullValueHandling.Ignore)]
        public AgentInfo AgentInfo { get; set; }
    }
}
