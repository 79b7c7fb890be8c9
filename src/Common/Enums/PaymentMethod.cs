/*
 * Holds the payment method of an item line, shared by the v4 and v5 positions and written as its
 * snake_case EnumMember string through StringEnumConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace AtolRestClient.Common.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PaymentMethod
    {
        [EnumMember(Value = "full_prepayment")]
        FullPrepayment,

        [EnumMember(Value = "prepayment")]
        Prepayment,

        [EnumMember(Value = "advance")]
        Advance,

        [EnumMember(Value = "full_payment")]
        FullPayment,

        /// <summary>
        /// The member name differs in style from the others, but only partial_payment appears on
        /// the wire.
        /// </summary>
        [EnumMember(Value = "partial_payment")]
        Partial_payment,

        [EnumMember(Value = "credit")]
        Credit,

        [EnumMember(Value = "credit_payment")]
        CreditPayment
    }
}
