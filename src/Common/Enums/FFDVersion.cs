/*
 * Chooses the API version: FFD1Dot05 gives the v4 routes and every other value gives v5. It has no
 * JSON converter.
 */
namespace AtolRestClient.Common.Enums
{
    public enum FFDVersion
    {
        FFD1Dot05,
        FFD1Dot2
    }
}
