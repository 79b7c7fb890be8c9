/*
 * Lists the kinds of goods or payments an item line of a v4 receipt can be.
 * ClientV4.Model.Position uses this enum, while the v5 position sends its payment object as a
 * plain integer. StringEnumConverter, together with the EnumMember values, makes each member
 * travel as its string, so only those strings matter on the wire.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace AtolRestClient.ClientV4.Enums
{
    /// <summary>
    /// Reading a string that matches no EnumMember value makes deserialization fail.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PaymentObject
    {
        [EnumMember(Value = "commodity")]
        Commodity,

        [EnumMember(Value = "excise")]
        Excise,

        [EnumMember(Value = "job")]
        Job,

        [EnumMember(Value = "service")]
        Service,

        [EnumMember(Value = "gambling_bet")]
        GamblingBet,

        [EnumMember(Value = "gambling_prize")]
        GamblingPrize,

        [EnumMember(Value = "lottery")]
        Lottery,

        [EnumMember(Value = "lottery_prize")]
        LotteryPrize,

        [EnumMember(Value = "intellectual_activity")]
        IntellectualActivity,

        [EnumMember(Value = "payment")]
        Payment,

        [EnumMember(Value = "agent_commission")]
        AgentCommission,

        [EnumMember(Value = "composite")]
        Composite,

        [EnumMember(Value = "award")]
        Award,

        [EnumMember(Value = "another")]
        Another,

        [EnumMember(Value = "property_right")]
        PropertyRight,

        /// <summary>
        /// This wire value uses a hyphen where the others use underscores, so it must be kept
        /// exactly as written.
        /// </summary>
        [EnumMember(Value = "non-operating_gain")]
        NonOperatingGain,

        [EnumMember(Value = "insurance_premium")]
        InsurancePremium,

        [EnumMember(Value = "sales_tax")]
        SalesTax,

        [EnumMember(Value = "resort_fee")]
        ResortFee,

        [EnumMember(Value = "deposit")]
        Deposit,

        [EnumMember(Value = "expense")]
        Expense,

        [EnumMember(Value = "pension_insurance_ip")]
        PensionInsuranceIp,

        [EnumMember(Value = "pension_insurance")]
        PensionInsurance,

        [EnumMember(Value = "medical_insurance_ip")]
        MedicalInsuranceIp,

        [EnumMember(Value = "medical_insurance")]
        MedicalInsurance,

        [EnumMember(Value = "social_insurance")]
        SocialInsurance,

        [EnumMember(Value = "casino_payment")]
        CasinoPayment,
    }
}
