/*
 * Wraps the agent type that is sent as the agent_info object of a v4 sale.
 */
using AtolRestClient.ClientV4.Enums;
using Newtonsoft.Json;

namespace AtolRestClient.ClientV4.Model
{
    public class AgentInfo
    {
        [JsonProperty("type")]
        public AgentType Type { get; set; }
    }
}
