/*
 * Holds the buyer contact for a receipt; email and phone are each dropped from the JSON when null,
 * so either one may be sent alone.
 */
using Newtonsoft.Json;

namespace AtolRestClient.Common.Models
{
    public class Client
    {
        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }

        [JsonProperty("phone", NullValueHandling = NullValueHandling.Ignore)]
        public string Phone { get; set; }
    }
}
