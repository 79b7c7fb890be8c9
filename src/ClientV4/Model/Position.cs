/*
 * Describes one line of a v4 receipt as it is written into the items array: name, price, quantity,
 * sum and unit text, the string-coded payment method and object, the line's VAT, and optional
 * supplier details.
 */
using AtolRestClient.Common.Enums;
using AtolRestClient.Common.Models;
using AtolRestClient.ClientV4.Enums;
using Newtonsoft.Json;

namespace AtolRestClient.ClientV4.Model
{
    public class Position
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("price")]
        public decimal Price { get; set; }

        [JsonProperty("quantity")]
        public decimal Quantity { get; set; }

        /// <summary>
        /// Sum is sent exactly as it is set; nothing here derives it from Price and Quantity.
        /// </summary>
        [JsonProperty("sum")]
        public decimal Sum { get; set; }

        [JsonProperty("measurement_unit")]
        public string MeasurementUnit { get; set; }

        [JsonProperty("payment_method")]
        public PaymentMethod PaymentMethod { get; set; }

        [JsonProperty("payment_object")]
        public PaymentObject PaymentObject { get; set; }

        [JsonProperty("vat")]
        public Vat Vat { get; set; }

        /// <summary>
        /// Left out of the JSON when null, so a line without a supplier carries no supplier_info
        /// key.
        /// </summary>
        [JsonProperty("supplier_info", NullValueHandling = NullValueHandling.Ignore)]
        public SupplierInfo SupplierInfo { get; set; }
    }
}
