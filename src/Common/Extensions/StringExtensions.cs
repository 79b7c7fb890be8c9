/*
 * Turns JSON text into a T, returning null instead of throwing on malformed text, a type mismatch
 * or a null source.
 */
using Newtonsoft.Json;

namespace AtolRestClient.Common.Extensions
{
    public static class StringExtensions
    {
        public static T GetObjectFromJson<T>(this string source) where T : class
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(source);
            }
            catch
            {
                // A JSON null literal also gives null, so a null result does not say which of
                // these cases happened.
                return null;
            }
        }
    }
}
