/*
 * Integration tests that start the in-process receipt service once, on a free loopback port, and
 * drive AtolClient against it in both payload formats. Each test builds its own client. Every
 * successful registration is followed by a report request whose status, external id, group and
 * total must match what was sent. Failures must come back inside the response rather than be
 * thrown: an AuthenticationException for a wrong password, and the service's error body for an
 * unknown uuid or an empty external id.
 */
using AtolRestClient.Common;
using AtolRestClient.Common.Enums;
using AtolRestClient.Common.Extensions;
using AtolRestClient.Common.Models;
using RestSharp;
using Serilog.Core;
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Authentication;
using System.Threading;
using Xunit;

namespace AtolRestClient.Tests
{
    /// <summary>
    /// AtolClient against the stand-in of the receipt service, started once in this process on a
    /// free port of 127.0.0.1.
    /// </summary>
    public class ServiceTests
    {
        private const string Login = "test-login";
        private const string Password = "test-password";
        /// <summary>
        /// Lazy starts the service on the first read of Value and shares its URL with every test in
        /// the process.
        /// </summary>
        private static readonly Lazy<string> BaseUrl = new Lazy<string>(StartService);

        private static string StartService()
        {
            // Port 0 lets the OS choose a free port, and the listener is stopped so the service
            // can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // These switches override the Login and Password settings that the service compares on
            // getToken.
            var args = new[] { "--urls", $"http://127.0.0.1:{port}", "--Login", Login, "--Password", Password };
            // The entry point runs on its own thread because app.Run blocks, and as a background
            // thread it lets the test process exit without stopping the service.
            new Thread(() => Assembly.Load("ReceiptService").EntryPoint.Invoke(null, new object[] { args })) { IsBackground = true }.Start();
            // Connecting is retried up to 100 times, 100 ms apart, so for roughly ten seconds.
            for (var attempt = 0; attempt < 100; attempt++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Dispose();
                    return $"http://127.0.0.1:{port}/";
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("The receipt service did not start");
        }

        private static AtolClient Client(FFDVersion version, string password = Password)
        {
            return new AtolClient(new ClientConfig { AtolBaseUrl = BaseUrl.Value, GroupCode = "test-group", Login = Login, Pwd = password, FFDVersion = version }, Logger.None);
        }

        private static void AssertReported(AtolClient client, IRestResponse<RegisterResponse> registered, string externalId, decimal total)
        {
            Assert.Equal(HttpStatusCode.OK, registered.StatusCode);
            Assert.Null(registered.Data.AtolError);
            var check = client.GetCheck(registered.Data.Uuid).Data;
            Assert.Equal("done", check.Status);
            Assert.Equal(externalId, check.ExternalId);
            Assert.Equal("test-group", check.GroupCode);
            Assert.Equal(total, check.Payload.Total);
        }

        [Fact]
        public void SaleInV4Format()
        {
            var client = Client(FFDVersion.FFD1Dot05);
            var sale = Samples.SellV4("sale-v4");
            AssertReported(client, client.RegisterSell(sale), "sale-v4", sale.Receipt.Total);
        }

        [Fact]
        public void SaleInV5Format()
        {
            var client = Client(FFDVersion.FFD1Dot2);
            var sale = Samples.SellV5("sale-v5");
            AssertReported(client, client.RegisterSell(sale), "sale-v5", sale.Receipt.Total);
        }

        [Fact]
        public void RefundIsRegisteredAndReported()
        {
            var client = Client(FFDVersion.FFD1Dot2);
            var refund = Samples.SellV5("refund-v5");
            AssertReported(client, client.RegisterSellRefund(refund), "refund-v5", refund.Receipt.Total);
        }

        [Fact]
        public void WrongPasswordIsReturnedNotThrown()
        {
            var client = Client(FFDVersion.FFD1Dot05, "wrong");

            var sell = client.RegisterSell(Samples.SellV4("wrong-password"));
            // The service answers 401, and the reply carries an AuthenticationException in
            // ErrorException while the error body stays readable in Content.
            Assert.IsType<AuthenticationException>(sell.ErrorException);
            Assert.NotNull(sell.Content.GetObjectFromJson<ErrorResponse>().Error.Text);
            Assert.IsType<AuthenticationException>(client.RegisterSellRefund(Samples.SellV4("wrong-password")).ErrorException);
            Assert.IsType<AuthenticationException>(client.GetCheck(Guid.NewGuid().ToString()).ErrorException);
        }

        [Fact]
        public void ServiceErrorsAreReadIntoTheReplies()
        {
            var client = Client(FFDVersion.FFD1Dot05);

            // A random uuid is unknown to the service, which answers 404 with code 34; the body is
            // still read into Data.
            var check = client.GetCheck(Guid.NewGuid().ToString()).Data;
            Assert.Equal("fail", check.Status);
            Assert.NotEqual(0, check.AtolError.Code);
            Assert.Null(check.Payload);

            // An empty external_id is rejected with code 32, so no uuid comes back.
            var registered = client.RegisterSell(Samples.SellV4("")).Data;
            Assert.Null(registered.Uuid);
            Assert.NotNull(registered.AtolError.Text);
        }
    }
}
