/*
 * Obtains a session token from the version-specific getToken route using the configured login and
 * password, then, as a RestSharp authenticator, adds it and a JSON content type to each outgoing
 * request. The token is cached in the instance and requested again whenever the test in
 * Authenticate passes. A token reply without data is raised to the caller as
 * AuthenticationException, while other failures are only logged.
 */
using AtolRestClient.Common.Models;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers.NewtonsoftJson;
using Serilog;
using Serilog.Core;
using System;
using System.Security.Authentication;

namespace AtolRestClient.Common
{
    public class Authenticator : IAuthenticator
    {
        private const string LoginRouteTemplate = "possystem/{0}/getToken";
        private const string UserNameParametrKey = "login";
        private const string PasswordParametrKey = "pass";
        private const string AccessTokenHeaderKey = "token";
        private const string ContentTypeHeaderKey = "Content-Type";
        private const string ContentTypeHeaderValue = "application/json";
        private readonly string LoginRoute;
        private readonly ILogger Logger;
        private readonly ClientConfig AtolConfig;
        private readonly string AtolBaseUrl;

        /// <summary>
        /// Kept per authenticator, so each client uses the token of its own login and format
        /// version.
        /// </summary>
        private TokenResponse AuthToken;

        public Authenticator(ClientConfig atolConfig, string atolBaseUrl, ILogger logger = null)
        {
            Logger = logger;
            AtolConfig = atolConfig;
            AtolBaseUrl = atolBaseUrl;
            // FFD1Dot05 gives possystem/v4/getToken, and any other version gives
            // possystem/v5/getToken.
            LoginRoute = string.Format(LoginRouteTemplate, atolConfig.FFDVersion == Enums.FFDVersion.FFD1Dot05 ? "v4" : "v5");
        }

        public void Authenticate(IRestClient client, IRestRequest request)
        {
            try
            {
                // A new token is fetched when none is held, or when its UTC timestamp minus two
                // hours is earlier than the current UTC time.
                if (AuthToken == null || AuthToken.UtcTimestamp.AddHours(-2) < DateTime.UtcNow)
                {
                    // login and pass are GetOrPost parameters, so on this GET request they are
                    // sent in the query string.
                    var tokenRequest = new RestRequest(LoginRoute, Method.GET)
                        .AddParameter(UserNameParametrKey, AtolConfig.Login)
                        .AddParameter(PasswordParametrKey, AtolConfig.Pwd);
                    // A separate RestClient with no authenticator is used, so fetching the token
                    // does not call Authenticate again.
                    var response = new RestClient(AtolBaseUrl).UseNewtonsoftJson().Execute<TokenResponse>(tokenRequest);
                    // Any reply that did not deserialize into TokenResponse, a failed request
                    // included, is treated as a login failure, and its raw content is stored in
                    // the exception's Data under AtolResponseContent.
                    if (response.Data == null)
                        throw new AuthenticationException { Data = { { "AtolResponseContent", response.Content } } };
                    AuthToken = response.Data;
                }

                request.AddHeader(AccessTokenHeaderKey, AuthToken.Token).AddHeader(ContentTypeHeaderKey, ContentTypeHeaderValue);
            }
            catch (AuthenticationException)
            {
                Logger?.Warning("Wrong user name {Login} or password", AtolConfig.Login);
                throw;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged and not rethrown, so the request goes on without the
                // token header.
                Logger?.Error(ex, ex.Message);
            }
        }
    }
}
