/*
 * Holds the reply to a sell or refund registration: the uuid to pass to GetCheck, and an error
 * object.
 */
using Newtonsoft.Json;

namespace AtolRestClient.Common.Models
{
    public class RegisterResponse
    {
        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        [JsonProperty("error")]
        public AtolError AtolError { get; set; }
    }
}
