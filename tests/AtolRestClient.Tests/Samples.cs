/*
 * Builds two fixed sales for the tests in the two payload formats. The V4 sale has a callback URL,
 * a buyer e-mail and a Vats list. The V5 sale has a buyer phone, a fractional quantity, two VAT
 * rates and no Vats list. The figures agree with each other, so totals and VAT sums can be
 * compared exactly.
 */
using AtolRestClient.ClientV4.Enums;
using AtolRestClient.Common.Enums;
using AtolRestClient.Common.Models;
using System;
using System.Collections.Generic;
using V4 = AtolRestClient.ClientV4.Model;
using V5 = AtolRestClient.ClientV5.Model;

namespace AtolRestClient.Tests
{
    /// <summary>
    /// Sales of two items, in each payload format.
    /// </summary>
    public static class Samples
    {
        /// <summary>
        /// The kind is Unspecified, and WireFormatTests expects it written unchanged as 05.03.2021
        /// 14:07:09.
        /// </summary>
        private static readonly DateTime Timestamp = new DateTime(2021, 3, 5, 14, 7, 9);
        /// <summary>
        /// One Company instance is shared by every sale built here, so changing it through one sale
        /// changes it in all of them.
        /// </summary>
        private static readonly Company Company = new Company { Email = "shop@example.com", Sno = Sno.Osn, Inn = "7700000001", PaymentAddress = "shop.example.com" };

        public static V4.SellDataV4 SellV4(string externalId)
        {
            // The Tea line is 120.50 × 2 = 241.00, and adding Delivery gives Total 341.00. VAT at
            // 20% is included: 241 × 20/120 = 40.17 and 100 × 20/120 = 16.67, whose sum 56.84 is
            // the Vats entry and matches the card payment.
            return new V4.SellDataV4
            {
                ExternalId = externalId,
                Timestamp = Timestamp,
                Service = new V4.Service { CallbackUrl = "http://127.0.0.1/callback" },
                Receipt = new V4.Receipt
                {
                    Client = new Client { Email = "buyer@example.com" },
                    Company = Company,
                    Items = new List<V4.Position>
                    {
                        new V4.Position { Name = "Tea", Price = 120.50m, Quantity = 2, Sum = 241.00m, MeasurementUnit = "pcs", PaymentMethod = PaymentMethod.FullPayment, PaymentObject = PaymentObject.Commodity, Vat = new Vat { VatType = VatType.Vat20, Sum = 40.17m } },
                        new V4.Position { Name = "Delivery", Price = 100m, Quantity = 1, Sum = 100m, MeasurementUnit = "pcs", PaymentMethod = PaymentMethod.FullPayment, PaymentObject = PaymentObject.Service, Vat = new Vat { VatType = VatType.Vat20, Sum = 16.67m } }
                    },
                    Payments = new List<Payment> { new Payment { PaymentType = PaymentType.Card, Sum = 341.00m } },
                    Vats = new List<Vat> { new Vat { VatType = VatType.Vat20, Sum = 56.84m } },
                    Total = 341.00m
                }
            };
        }

        public static V5.SellDataV5 SellV5(string externalId)
        {
            // The Juice line is 99.90 × 1.5 = 149.85, and 241.00 + 149.85 = 390.85 for both Total
            // and the cash payment. The included 10% VAT is 149.85 × 10/110 = 13.62.
            return new V5.SellDataV5
            {
                ExternalId = externalId,
                Timestamp = Timestamp,
                Receipt = new V5.Receipt
                {
                    Client = new Client { Phone = "+79990000000" },
                    Company = Company,
                    Items = new List<V5.Position>
                    {
                        new V5.Position { Name = "Tea", Price = 120.50m, Quantity = 2, Measure = 0, Sum = 241.00m, PaymentMethod = PaymentMethod.FullPayment, PaymentObject = 1, Vat = new Vat { VatType = VatType.Vat20, Sum = 40.17m } },
                        new V5.Position { Name = "Juice", Price = 99.90m, Quantity = 1.5m, Measure = 41, Sum = 149.85m, PaymentMethod = PaymentMethod.FullPayment, PaymentObject = 1, Vat = new Vat { VatType = VatType.Vat10, Sum = 13.62m } }
                    },
                    Payments = new List<Payment> { new Payment { PaymentType = PaymentType.Cach, Sum = 390.85m } },
                    Total = 390.85m
                }
            };
        }
    }
}
