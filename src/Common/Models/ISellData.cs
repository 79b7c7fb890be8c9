/*
 * Gives SellDataV4 and SellDataV5 a common type so AtolClient can take either one. It exposes only
 * ExternalId, and serialization still uses the concrete type.
 */
namespace AtolRestClient.Common.Models
{
    public interface ISellData
    {
        string ExternalId { get; set; }
    }
}
