/*
 * Checks the JSON helpers: null serializes to an empty string, CloneObject gives a deep copy, and
 * truncated JSON reads back as null.
 */
using AtolRestClient.ClientV4.Model;
using AtolRestClient.Common.Extensions;
using AtolRestClient.Common.Models;
using Newtonsoft.Json;
using Xunit;

namespace AtolRestClient.Tests
{
    public class ExtensionsTests
    {
        [Fact]
        public void JsonHelpers()
        {
            Assert.Equal(string.Empty, ((object)null).ToJson());
            // RegisterResponse writes its unset properties as explicit null values.
            Assert.Equal("{\"uuid\":null,\"error\":null}", new RegisterResponse().ToJson(Formatting.None));

            var sale = Samples.SellV4("clone-1");
            var copy = sale.CloneObject<SellDataV4>();
            Assert.NotSame(sale.Receipt, copy.Receipt);
            Assert.Equal(sale.ToJson(), copy.ToJson());

            Assert.Null("{\"uuid\":".GetObjectFromJson<RegisterResponse>());
        }
    }
}
