/*
 * Describes the error object nested under error in RegisterResponse, Check and ErrorResponse: a
 * numeric code, an error id, message text and a type string.
 */
using Newtonsoft.Json;

namespace AtolRestClient.Common.Models
{
    public class AtolError
    {
        [JsonProperty("code")]
        public int Code { get; set; }

        [JsonProperty("error_id")]
        public string ErrorId { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
