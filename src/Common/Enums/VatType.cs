/*
 * Gives the VAT kind used by Vat objects, written as none, vat0, vat10, vat110, vat20 or vat120
 * rather than as a number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace AtolRestClient.Common.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum VatType
    {
        [EnumMember(Value = "none")]
        None,

        [EnumMember(Value = "vat0")]
        Vat0,

        [EnumMember(Value = "vat10")]
        Vat10,

        [EnumMember(Value = "vat110")]
        Vat110,

        [EnumMember(Value = "vat20")]
        Vat20,

        [EnumMember(Value = "vat120")]
        Vat120
    }
}
