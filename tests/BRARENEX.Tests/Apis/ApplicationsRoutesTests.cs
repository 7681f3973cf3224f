using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Workflow.Apis.Models.Applications;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The spam filter routes (applications/spamexperts) through the in-memory server to PostgreSQL
    /// and the filter's API, a listener on 127.0.0.1 that refuses a domain it already protects,
    /// signed in as the host administrator whose filter settings point at it.
    /// </summary>
    public class ApplicationsRoutesTests : IDisposable
    {
        private const string Cleanup = @"DELETE FROM ""spamexpertsconfig""; DELETE FROM ""spamexpertsdomain""";

        private readonly ApiServer _server;
        private readonly HttpListener _filter = new HttpListener();
        private readonly HashSet<string> _protected = new HashSet<string>();
        private readonly List<string> _calls = new List<string>();
        private bool _emptyErrors;

        public ApplicationsRoutesTests()
        {
            HostingServer.Sql(Cleanup);
            var tokens = new Mock<ITokenTransaction>();
            tokens.Setup(t => t.ValidateToken("valid-token", It.IsAny<string>())).Returns(new UserDto { UserId = 1, UserName = "admin" });
            var permissions = new Mock<IUserPermissionsTransaction>();
            permissions.Setup(p => p.ValidateUserRolePermissions(1, It.IsAny<string>(), It.IsAny<HttpMethod>())).Returns(true);
            _server = new ApiServer(builder =>
            {
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(permissions.Object).As<IUserPermissionsTransaction>();
                builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
                // held by the controller, called on none of these routes
                builder.RegisterInstance(new Mock<IExchangeMailDomainTransaction>().Object).As<IExchangeMailDomainTransaction>().PreserveExistingDefaults();
            });

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string filterUrl = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();
            _filter.Prefixes.Add(filterUrl);
            _filter.Start();
            Task.Run(() => Answer());
            new ApplicationsTransaction().SaveSpamExpertsConf(new SpamExpertsConfigDto { UserId = 1, Url = filterUrl, UserName = "api", Password = "Api-key1", IsEnable = true });
        }

        public void Dispose()
        {
            HostingServer.Sql(Cleanup);
            _filter.Close();
            _server.Dispose();
        }

        [Fact]
        public async Task A_mail_domain_is_protected_at_the_filter_listed_and_released_and_protecting_it_twice_is_refused()
        {
            var enabled = await Send(HttpMethod.Post, "applications/spamexperts", new JObject { ["MailDomainId"] = 3, ["MailDomainName"] = "mail.example" });
            var again = await _server.SendAsync(HttpMethod.Post, "applications/spamexperts", new StringContent(new JObject { ["MailDomainId"] = 3, ["MailDomainName"] = "mail.example" }.ToString(), Encoding.UTF8, "application/json"), "admin:valid-token");
            var listed = await Send(HttpMethod.Get, "applications/spamexperts?MailDomainName=MAIL");
            int id = (int)enabled["SpamExpertsDomainId"];
            var details = await Send(HttpMethod.Get, "applications/spamexperts/" + id);
            await Send(HttpMethod.Delete, "applications/spamexperts/" + id);

            Assert.Equal("Enabling AntiSpam : Done.", (string)enabled["Message"]);
            Assert.Equal("user=api&key=Api-key1&_cmd=service_domain_enable&service_domain=mail.example&", _calls[0]);
            Assert.Equal(HttpStatusCode.BadRequest, again.StatusCode);
            Assert.Equal("[SpamExpertError] - mail.example is already protected", (string)JToken.Parse(await again.Content.ReadAsStringAsync())["Message"]);
            Assert.Equal(1, (int)listed["TotalRecords"]);
            Assert.Equal("mail.example", (string)details["MailDomainName"]);
            Assert.Empty(_protected);
            // a count of 0 is left out of the answer
            Assert.Equal(0, (int?)(await Send(HttpMethod.Get, "applications/spamexperts?OwnerId=0"))["TotalRecords"] ?? 0);
        }

        [Fact]
        public async Task A_reply_carrying_an_empty_error_list_is_a_success()
        {
            _emptyErrors = true;
            var enabled = await Send(HttpMethod.Post, "applications/spamexperts", new JObject { ["MailDomainId"] = 3, ["MailDomainName"] = "mail.example" });

            Assert.Equal("Enabling AntiSpam : Done.", (string)enabled["Message"]);
        }

        [Fact]
        public async Task A_key_holding_a_hash_or_an_ampersand_reaches_the_filter_whole()
        {
            new ApplicationsTransaction().SaveSpamExpertsConf(new SpamExpertsConfigDto { UserId = 1, Url = _filter.Prefixes.First(), UserName = "api", Password = "Api#key&1", IsEnable = true });
            var enabled = await Send(HttpMethod.Post, "applications/spamexperts", new JObject { ["MailDomainId"] = 3, ["MailDomainName"] = "mail.example" });

            Assert.Equal("Enabling AntiSpam : Done.", (string)enabled["Message"]);
            Assert.Contains("&key=Api%23key%261&", _calls[0]);
        }

        [Fact]
        public async Task The_login_address_of_a_domain_the_filter_does_not_protect_is_refused()
        {
            var refreshed = await _server.SendAsync(HttpMethod.Put, "applications/spamexperts/mail.example/refresh-webaccess", null, "admin:valid-token");

            Assert.Equal(HttpStatusCode.BadRequest, refreshed.StatusCode);
        }

        #region Helpers

        private async Task<JToken> Send(HttpMethod method, string path, JObject body = null)
        {
            var content = body == null ? null : new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            var response = await _server.SendAsync(method, path, content, "admin:valid-token");
            var text = await response.Content.ReadAsStringAsync();
            Assert.True((int)response.StatusCode < 300, method + " " + path + ": " + response.StatusCode + " " + text);
            return JToken.Parse(text);
        }

        /// <summary>
        /// The filter's API: enables a domain it does not protect yet and disables one it does;
        /// with _emptyErrors its success carries an empty error list.
        /// </summary>
        private void Answer()
        {
            while (_filter.IsListening)
            {
                HttpListenerContext context;
                try { context = _filter.GetContext(); }
                catch (Exception) { return; }
                var query = context.Request.QueryString;
                string domain = query["service_domain"];
                bool enable = query["_cmd"] == "service_domain_enable";
                lock (_calls) _calls.Add(context.Request.Url.Query.TrimStart('?'));
                bool done = enable ? _protected.Add(domain) : _protected.Remove(domain);
                string body = done
                    ? "{\"messages\":{" + (_emptyErrors ? "\"error\":[]," : "") + "\"success\":[\"done\"]},\"result\":[\"" + domain + "\"]}"
                    : "{\"messages\":{\"error\":[\"" + domain + " is " + (enable ? "already" : "not") + " protected\"]}}";
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        #endregion
    }
}
