/*
 * Reads and writes DateTime as day.month.four-digit-year followed by 24-hour time with seconds.
 * The text carries no time zone, which is why TokenResponse applies a fixed offset.
 */
using Newtonsoft.Json.Converters;

namespace AtolRestClient.Common.Converters
{
    public class DateFormatConverter : IsoDateTimeConverter
    {
        public DateFormatConverter()
        {
            DateTimeFormat = "dd.MM.yyyy HH:mm:ss";
        }
    }
}
