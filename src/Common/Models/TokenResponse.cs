/*
 * Holds the reply of the getToken route: the token text, an error string, and a timestamp parsed
 * in the day-first format.
 */
using AtolRestClient.Common.Converters;
using Newtonsoft.Json;
using System;

namespace AtolRestClient.Common.Models
{
    public class TokenResponse
    {
        [JsonConverter(typeof(DateFormatConverter))]
        [JsonProperty("timestamp")]
        public DateTime Timestamp { get; set; }
        /// <summary>
        /// Treats Timestamp as three hours ahead of UTC, so a reply stamped 15:00 gives 12:00 UTC,
        /// which Authenticator compares with DateTime.UtcNow.
        /// </summary>
        public DateTime UtcTimestamp 
        { 
            get
            {
                return Timestamp.AddHours(-3);
            }
        }
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }
    }
}
