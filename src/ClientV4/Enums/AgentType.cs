/*
 * Lists the agent kinds a v4 sale can declare. The StringEnumConverter attribute together with
 * each EnumMember value makes Newtonsoft.Json write and read every member as the snake_case string
 * shown, not as its number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace AtolRestClient.ClientV4.Enums
{
    /// <summary>
    /// Without this converter the EnumMember values would be ignored and the members would be sent
    /// as the integers 0 to 6.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AgentType
    {
        [EnumMember(Value = "bank_paying_agent")]
        BankPayingAgent,

        [EnumMember(Value = "bank_paying_subagent")]
        BankPayingSubagent,

        [EnumMember(Value = "paying_agent")]
        PayingAgent,

        [EnumMember(Value = "paying_subagent")]
        PayingSubagent,

        [EnumMember(Value = "attorney")]
        Attorney,

        [EnumMember(Value = "commission_agent")]
        CommissionAgent,

        [EnumMember(Value = "another")]
        Another,
    }
}
