/*
 * Holds the supplier phones, name and inn for one v4 item line; Position drops the whole object
 * when it is null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace AtolRestClient.ClientV4.Model
{
    public class SupplierInfo
    {
        [JsonProperty("phones")]
        public List<string> Phones { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("inn")]
        public string Inn { get; set; }
    }
}
