using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using Autofac;
using BRARENEX.Workflow.Apis;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The back end in Web API's in-memory server, configured by the program's own configuration method
    /// (the one Application_Start calls).
    /// </summary>
    public sealed class ApiServer : IDisposable
    {
        private readonly HttpServer _server;
        private readonly HttpMessageInvoker _invoker;

        public ApiServer(Action<ContainerBuilder> registrations = null)
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config, registrations);
            _server = new HttpServer(config);
            _invoker = new HttpMessageInvoker(_server);
        }

        /// <summary>
        /// Sends a request as the web host passes it on: always with a body (empty when none is sent), asking for JSON,
        /// on a thread whose principal is the anonymous caller's (the web host sets it for each request).
        /// </summary>
        public Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, HttpContent content = null, string authToken = null)
        {
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(string.Empty), new string[0]);
            var request = new HttpRequestMessage(method, "http://localhost/" + path)
            {
                Content = content ?? new ByteArrayContent(new byte[0])
            };
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            if (authToken != null)
            {
                request.Headers.Add("authToken", authToken);
            }

            return _invoker.SendAsync(request, default);
        }

        public void Dispose()
        {
            _invoker.Dispose();
            _server.Dispose();

            // the server's container is gone with it: transactions made later don't reach it
            BRARENEX.Workflow.Services.ServiceProvider.Container = null;
        }
    }
}
