/*
 * Carries the callback_url that goes in the service object of a v4 request.
 */
using Newtonsoft.Json;

namespace AtolRestClient.ClientV4.Model
{
    public class Service
    {
        [JsonProperty("callback_url")]
        public string CallbackUrl { get; set; }
    }
}
