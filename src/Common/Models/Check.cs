/*
 * Holds the report reply for one registered document, returned by AtolClient.GetCheck. It carries
 * daemon, device and group codes, the external id and uuid, a status string, an optional error,
 * the fiscal payload and a day-first timestamp.
 */
using AtolRestClient.Common.Converters;
using Newtonsoft.Json;
using System;

namespace AtolRestClient.Common.Models
{
    public class Check
    {
        [JsonProperty("daemon_code")]
        public string DaemonCode { get; set; }

        [JsonProperty("device_code")]
        public string DeviceCode { get; set; }

        [JsonProperty("error")]
        public AtolError AtolError { get; set; }

        [JsonProperty("external_id")]
        public string ExternalId { get; set; }

        [JsonProperty("group_code")]
        public string GroupCode { get; set; }

        [JsonProperty("payload")]
        public Payload Payload { get; set; }

        /// <summary>
        /// Kept as raw text, so no enum limits which statuses are accepted.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        /// <summary>
        /// Parsed with DateFormatConverter; text in another layout makes deserializing the reply
        /// fail.
        /// </summary>
        [JsonConverter(typeof(DateFormatConverter))]
        [JsonProperty("timestamp")]
        public DateTime Timestamp { get; set; }
    }
}
