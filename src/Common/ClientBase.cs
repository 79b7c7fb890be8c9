/*
 * Holds the setup shared by clients. It copies the group code and format version from the config
 * and builds a Newtonsoft-backed RestClient on the base URL, with an Authenticator built from the
 * same config.
 */
using AtolRestClient.Common.Enums;
using AtolRestClient.Common.Models;
using RestSharp;
using RestSharp.Serializers.NewtonsoftJson;
using Serilog;

namespace AtolRestClient.Common
{
    public abstract class ClientBase
    {
        public ILogger Logger { get; set; }
        public IRestClient RestClient { get; set; }
        public FFDVersion FFDVersion { get; set; }
        protected string GroupCode;

        protected ClientBase(ClientConfig atolConfig, ILogger logger)
        {
            Logger = logger;
            GroupCode = atolConfig.GroupCode;
            FFDVersion = atolConfig.FFDVersion;
            RestClient = new RestClient(atolConfig.AtolBaseUrl).UseNewtonsoftJson();
            // Assigning a new client through the public RestClient setter leaves this
            // authenticator behind unless the new client is given one.
            RestClient.Authenticator = new Authenticator(atolConfig, atolConfig.AtolBaseUrl, logger);
        }
    }
}
