/*
 * Describes a reply shape that carries only an error object under the error key.
 */
using Newtonsoft.Json;

namespace AtolRestClient.Common.Models
{
    public class ErrorResponse
    {
        [JsonProperty("error")]
        public AtolError Error { get; set; }
    }
}
