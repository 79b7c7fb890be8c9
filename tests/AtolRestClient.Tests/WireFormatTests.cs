/*
 * Serializes the sample sales with JsonConvert, passing no settings, and checks the service's
 * field names. It also checks the string codes for enums such as sno and the V4 payment object,
 * the numeric payment types and the timestamp format.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AtolRestClient.Tests
{
    /// <summary>
    /// The sale payloads as AtolClient writes them into the request body.
    /// </summary>
    public class WireFormatTests
    {
        [Fact]
        public void SellDataV4UsesTheServiceNamesAndCodes()
        {
            var json = JObject.Parse(JsonConvert.SerializeObject(Samples.SellV4("wire-4")));

            Assert.Equal("wire-4", (string)json["external_id"]);
            Assert.Equal("05.03.2021 14:07:09", (string)json["timestamp"]);
            Assert.Equal("http://127.0.0.1/callback", (string)json["service"]["callback_url"]);
            // Unset members are left out entirely rather than written as null.
            Assert.False(json.ContainsKey("agent_info"));
            Assert.Equal("osn", (string)json["receipt"]["company"]["sno"]);
            Assert.False(((JObject)json["receipt"]["client"]).ContainsKey("phone"));
            var item = (JObject)json["receipt"]["items"][0];
            Assert.Equal("commodity", (string)item["payment_object"]);
            Assert.Equal("full_payment", (string)item["payment_method"]);
            Assert.Equal("vat20", (string)item["vat"]["type"]);
            Assert.Equal("pcs", (string)item["measurement_unit"]);
            Assert.False(item.ContainsKey("supplier_info"));
            Assert.Equal(JTokenType.Integer, json["receipt"]["payments"][0]["type"].Type);
            // PaymentType.Card is written as the number 1, while Cach in the V5 sample gives 0.
            Assert.Equal(1, (int)json["receipt"]["payments"][0]["type"]);
            Assert.Equal(56.84m, (decimal)json["receipt"]["vats"][0]["sum"]);
        }

        [Fact]
        public void SellDataV5WritesMeasureAndPaymentObjectAsNumbers()
        {
            var json = JObject.Parse(JsonConvert.SerializeObject(Samples.SellV5("wire-5")));

            Assert.Equal("05.03.2021 14:07:09", (string)json["timestamp"]);
            var item = json["receipt"]["items"][1];
            // Unlike V4, where the payment object becomes a string such as commodity, V5 writes it
            // and Measure as integers taken straight from the sample.
            Assert.Equal(JTokenType.Integer, item["measure"].Type);
            Assert.Equal(41, (int)item["measure"]);
            Assert.Equal(JTokenType.Integer, item["payment_object"].Type);
            Assert.Equal("vat10", (string)item["vat"]["type"]);
            Assert.Equal(0, (int)json["receipt"]["payments"][0]["type"]);
            // A missing key gives C# null here; a written JSON null would come back as a JValue
            // and fail this check.
            Assert.Null(json["receipt"]["vats"]);
        }
    }
}
