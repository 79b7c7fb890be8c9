/*
 * Holds the payload of a check report: ecr registration number, fiscal document attribute and
 * number, fiscal receipt number, fn number, fns site, receipt time, shift number, total, ofd inn
 * and ofd receipt url, all kept as text except the time and total.
 */
using AtolRestClient.Common.Converters;
using Newtonsoft.Json;
using System;

namespace AtolRestClient.Common.Models
{
    public class Payload
    {
        [JsonProperty("ecr_registration_number")]
        public string EcrRegistrationNumber { get; set; }

        [JsonProperty("fiscal_document_attribute")]
        public string FiscalDocumentAttribute { get; set; }

        [JsonProperty("fiscal_document_number")]
        public string FiscalDocumentNumber { get; set; }

        [JsonProperty("fiscal_receipt_number")]
        public string FiscalReceiptNumber { get; set; }

        [JsonProperty("fn_number")]
        public string FnNumber { get; set; }

        [JsonProperty("fns_site")]
        public string FnsSite { get; set; }

        /// <summary>
        /// Parsed in the day-first format through DateFormatConverter, and no time zone is kept.
        /// </summary>
        [JsonConverter(typeof(DateFormatConverter))]
        [JsonProperty("receipt_datetime")]
        public DateTime ReceiptDatetime { get; set; }

        [JsonProperty("shift_number")]
        public string ShiftNumber { get; set; }

        /// <summary>
        /// Decimal keeps the money amount free of binary floating-point rounding.
        /// </summary>
        [JsonProperty("total")]
        public decimal Total { get; set; }

        [JsonProperty("ofd_inn")]
        public string OfdInn { get; set; }

        [JsonProperty("ofd_receipt_url")]
        public string OfdReceiptUrl { get; set; }
    }
}
