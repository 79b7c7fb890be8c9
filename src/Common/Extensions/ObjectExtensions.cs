/*
 * Provides JSON helpers for any object. ToJson renders it with explicit settings that keep nulls
 * and skip reference loops, and CloneObject makes a copy by serializing and then deserializing
 * into T.
 */
using Newtonsoft.Json;

namespace AtolRestClient.Common.Extensions
{
    public static class ObjectExtensions
    {
        public static string ToJson(this object source, Formatting formatting = Formatting.Indented)
        {
            var settings = new JsonSerializerSettings
            {
                Formatting = formatting,
                NullValueHandling = NullValueHandling.Include,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                PreserveReferencesHandling = PreserveReferencesHandling.None, ObjectCreationHandling = ObjectCreationHandling.Replace,
            };

            // A null source yields an empty string rather than the text null.
            if (source != null)
            {
                return JsonConvert.SerializeObject(source, settings);
            }

            return string.Empty;
        }

        public static T CloneObject<T>(this object obj)
        {
            // Unlike ToJson, passes no settings, so only members Newtonsoft serializes survive the
            // copy, and attributed names and converters apply on both passes.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));
        }
    }
}
