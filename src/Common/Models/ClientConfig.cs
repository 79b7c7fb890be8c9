/*
 * Holds the settings one client is built from. ClientBase reads the URL, group code and version at
 * construction, while Authenticator keeps the object and reads Login and Pwd on every token
 * request.
 */
using AtolRestClient.Common.Enums;

namespace AtolRestClient.Common.Models
{
    public class ClientConfig
    {
        public string AtolBaseUrl;
        public string GroupCode;
        public string Login;
        public string Pwd;
        public FFDVersion FFDVersion;
    }
}
