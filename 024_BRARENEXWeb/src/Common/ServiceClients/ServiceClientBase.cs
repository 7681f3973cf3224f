/*
 * Builds and caches the HTTP clients that service clients use to call the back end. InitClient
 * routes through the configured proxy when a proxy URL is set. ServiceClient creates its client
 * once, fixing the timeout and bearer token at that moment, and then refreshes the per-request
 * authentication header on every read. SimpleServiceClient is a separate lazily created client
 * that gets no headers.
 */
namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System;
    using BRARENEX.Common.Helpers;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Formatting;
    using System.Net.Http.Headers;
    using Common.Helpers;
    using BRARENEX.Web;
    using System.Configuration;
    using Constants;

    #endregion

    public partial class ServiceClientBase
    {
        #region Fields

        /// <summary>
        /// Created on the first read of ServiceClient and reused afterwards, so later changes to
        /// AuthToken don't reach its bearer header.
        /// </summary>
        private HttpClient _serviceClient;
        private HttpClient _simpleServiceClient;

        /// <summary>
        /// Stays null until assigned, and AuthToken then falls back to the app setting.
        /// </summary>
        private string _authToken;

        #endregion

        #region Public Methods and Operators

        public HttpClient InitClient(bool withAuthHeader)
        {
            var authSettings = Settings.ProxyServer;

            // Without a proxy URL, a bare client is returned with no JSON Accept header and no
            // decompression. With one, the same credentials go to both the proxy and the target.
            if (authSettings != null && !string.IsNullOrWhiteSpace(authSettings.ProxyUrl))
            {
                var httpClient = new HttpClient(new WebRequestHandler
                {
                    AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
                    Proxy = new WebProxy(authSettings.ProxyUrl)
                    {
                        Credentials = new NetworkCredential(userName: authSettings.Username, password: authSettings.Password, domain: authSettings.Domain)
                    },
                    UseProxy = true,
                    Credentials = new NetworkCredential(userName: authSettings.Username, password: authSettings.Password, domain: authSettings.Domain)
                });

                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                return httpClient;
            }
            else
            {
                return new HttpClient();
            }
        }

        #endregion

        #region Properties

        protected string AuthToken
        {
            get
            {
                // An assigned token takes precedence, but it only matters if it is set before
                // ServiceClient's first read.
                return _authToken ?? ConfigurationManager.AppSettings.Get(WebConstants.SETTING_USER_SERVICE_TOKEN_KEY);
            }
            set
            {
               _authToken = value;
            }
        }

        protected HttpClient ServiceClient
        {
            get
            {
                if (_serviceClient == null)
                {
                    _serviceClient = InitClient(true);
                    // The setting is read as minutes, so a value of 5 gives a five-minute timeout.
                    _serviceClient.Timeout = TimeSpan.FromMinutes(Config.HttpClientTimeout);

                    // The token comes from AuthToken, which falls back to app settings when no
                    // value has been assigned.
                    _serviceClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AuthToken);
                }

                // The token of the request being served, read each time the client is used, as Client does.
                _serviceClient.DefaultRequestHeaders.Remove(ServiceAuthentication.HeaderName);
                // The old header is removed first, so a null value here leaves no header from an
                // earlier request behind.
                var authToken = ServiceAuthentication.GetHeaderValue();
                if (authToken != null)
                {
                    _serviceClient.DefaultRequestHeaders.TryAddWithoutValidation(ServiceAuthentication.HeaderName, authToken);
                }

                return _serviceClient;
            }
        }

        protected HttpClient SimpleServiceClient
        {
            get { return _simpleServiceClient ?? (_simpleServiceClient = new HttpClient()); }
        }

        #endregion
    }
}
