/*
 * Defines the contract used to register sales and refunds and to fetch a check by the uuid a
 * registration returns.
 */
using AtolRestClient.Common.Enums;
using AtolRestClient.Common.Models;
using RestSharp;

namespace AtolRestClient.Common
{
    public interface IAtolClient
    {
        IRestResponse<RegisterResponse> RegisterSell(ISellData sellData);
        IRestResponse<RegisterResponse> RegisterSellRefund(ISellData sellData);
        IRestResponse<Check> GetCheck(string uuid);
        /// <summary>
        /// In AtolClient the routes are fixed at construction, so setting this afterwards does not
        /// switch between v4 and v5.
        /// </summary>
        FFDVersion FFDVersion { get; set; }
    }
}
