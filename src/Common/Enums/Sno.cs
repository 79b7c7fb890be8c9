/*
 * Holds the value of the company sno field, written as the lowercase EnumMember strings through
 * StringEnumConverter; reading a string that is not listed fails deserialization.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace AtolRestClient.Common.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Sno
    {
        [EnumMember(Value = "osn")]
        Osn,

        [EnumMember(Value = "usn_income")]
        UsnIncome,

        [EnumMember(Value = "usn_income_outcome")]
        UsnIncomeOutcome,

        [EnumMember(Value = "envd")]
        Envd,

        [EnumMember(Value = "esn")]
        Esn,

        [EnumMember(Value = "patent")]
        Patent
    }
}
