/*
 * Lists the payment kinds for the payments array. Having no string converter, they serialize as
 * numbers by position (Cach 0, Card 1, ExtendedFifth 9), so reordering them changes the sent
 * values.
 */
namespace AtolRestClient.Common.Enums
{
    public enum PaymentType
    {
        Cach,
        Card,
        Prepayment,
        Credit,
        Other,
        Extended,
        ExtendedSecond,
        ExtendedThird,
        ExtendedFourth,
        ExtendedFifth
    }
}
