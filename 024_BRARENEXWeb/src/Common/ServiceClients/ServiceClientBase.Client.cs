namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System;
    using System.Net.Http;
    using BRARENEX.Common.Configurations;
    using BRARENEX.Common.Helpers;
    using BRARENEX.Common.Logging;
    using Constants;
    using NLog;

    #endregion

    public partial class ServiceClientBase
    {
        #region Fields

        private HttpClient _client;

        #endregion

        #region Properties

        /// <summary>
        /// The back end's root (WebConfig.ServiceRootUrl) with a trailing slash, so a route of
        /// <see cref="Constants"/> can follow it directly.
        /// </summary>
        protected string APIUrl
        {
            get { return (WebConfig.ServiceRootUrl ?? string.Empty).TrimEnd('/') + "/"; }
        }

        /// <summary>
        /// A client whose base address is <see cref="APIUrl"/>, so calls name the route alone. It
        /// carries the signed-in user's token (<see cref="ServiceAuthentication"/>) and is built
        /// once per instance.
        /// </summary>
        protected HttpClient Client
        {
            get
            {
                if (_client == null)
                {
                    _client = InitClient(true);
                    _client.BaseAddress = new Uri(APIUrl);
                    _client.Timeout = TimeSpan.FromMinutes(Config.HttpClientTimeout);
                }

                // The token of the request being served, read each time the client is used.
                _client.DefaultRequestHeaders.Remove(ServiceAuthentication.HeaderName);
                var authToken = ServiceAuthentication.GetHeaderValue();
                if (authToken != null)
                {
                    _client.DefaultRequestHeaders.TryAddWithoutValidation(ServiceAuthentication.HeaderName, authToken);
                }

                return _client;
            }
        }

        protected static Logger Logger
        {
            get { return LogHelper.Logger; }
        }

        #endregion
    }
}
