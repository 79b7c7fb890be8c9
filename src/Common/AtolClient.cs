/*
 * Sends sale and refund registrations and report lookups over the RestClient that ClientBase sets
 * up, whose Authenticator adds the token header to each request before it is sent. Each route is a
 * format string filled with the version segment, the group code and, for reports, a uuid. Any
 * exception a method catches is packed into a RestResponse with ErrorException set, so callers
 * check that field and the HTTP status instead of catching.
 */
using AtolRestClient.Common.Models;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers.NewtonsoftJson;
using Serilog;
using System;
using Newtonsoft.Json;

namespace AtolRestClient.Common
{
    public class AtolClient : ClientBase, IAtolClient
    {
        /// <summary>
        /// Example: Version v4, group code g1 and uuid abc give the path
        /// possystem/v4/g1/report/abc.
        /// </summary>
        private readonly string GetCheckRoute = "possystem/{0}/{1}/report/{2}";
        private readonly string RegisterSellRoute = "possystem/{0}/{1}/sell";
        private readonly string RegisterSellRefundRoute = "possystem/{0}/{1}/sell_refund";

        /// <summary>
        /// Chosen once in the constructor, so the routes keep this version for the life of the
        /// instance.
        /// </summary>
        private readonly string Version;

        public AtolClient(ClientConfig atolConfig, ILogger logger) : base(atolConfig, logger)
        {
            // FFD1Dot05 maps to v4, and every other FFDVersion value maps to v5.
            Version = atolConfig.FFDVersion == Enums.FFDVersion.FFD1Dot05 ? "v4" : "v5";
        }

        public IRestResponse<Check> GetCheck(string uuid)
        {
            try
            {
                var request = new RestRequest
                {
                    Resource = string.Format(GetCheckRoute, Version, GroupCode, uuid),
                    Method = Method.GET
                };

                // A non-success HTTP reply comes back as a normal response here, not as an
                // exception.
                return RestClient.Execute<Check>(request);
            }
            catch (Exception ex)
            {
                return new RestResponse<Check>
                {
                    ErrorException = ex
                };
            }
        }

        public IRestResponse<RegisterResponse> RegisterSell(ISellData sellData)
        {
            try
            {
                var request = new RestRequest
                {
                    Resource = string.Format(RegisterSellRoute, Version, GroupCode),
                    Method = Method.POST
                };

                // The object is passed as object, so Newtonsoft serializes its runtime type
                // (SellDataV4 or SellDataV5) with all of its attributed properties, not just
                // ExternalId.
                var json = JsonConvert.SerializeObject(sellData);

                // For a RequestBody parameter, RestSharp uses the name as the content type and
                // sends the JSON string unchanged as the body.
                request.AddParameter("application/json; charset=utf-8", json, ParameterType.RequestBody);

                var response = RestClient.Execute<RegisterResponse>(request);

                // Logs the request object and the raw response text after every sell call,
                // whatever the status; refunds are not logged this way.
                Logger.Information("SellData: {@SellData}\nResponse: {@Response}", sellData, response.Content);

                return response;
            }
            catch (Exception ex)
            {
                // Content is taken from the exception's Data entry that Authenticator fills when
                // the token reply has no data; other exceptions carry no such entry.
                return new RestResponse<RegisterResponse>
                {
                    ErrorException = ex,
                    Content = (string)ex.Data["AtolResponseContent"]
                };
            }
        }

        public IRestResponse<RegisterResponse> RegisterSellRefund(ISellData sellData)
        {
            try
            {
                var request = new RestRequest
                {
                    Resource = string.Format(RegisterSellRefundRoute, Version, GroupCode),
                    Method = Method.POST
                };
                // Builds the body the same way as RegisterSell, only on the refund route.
                request.AddParameter("application/json; charset=utf-8", JsonConvert.SerializeObject(sellData), ParameterType.RequestBody);
                return RestClient.Execute<RegisterResponse>(request);
            }
            catch (Exception ex)
            {
                return new RestResponse<RegisterResponse>
                {
                    ErrorException = ex
                };
            }
        }
    }
}
