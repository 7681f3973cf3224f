using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The applications' configuration routes (configuration/applications) through the in-memory
    /// server to PostgreSQL: the host's site builder and spam filter settings saved and read back, a
    /// customer refused when turning an application on.
    /// </summary>
    public class AppConfigRoutesTests : IDisposable
    {
        private const string Cleanup = @"DELETE FROM ""siteproconfig""; DELETE FROM ""spamexpertsconfig""; DELETE FROM ""user"" WHERE ""userid"" = 151";

        private readonly ApiServer _server;

        public AppConfigRoutesTests()
        {
            HostingServer.Sql(Cleanup);
            HostingServer.Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""roleid"") VALUES (151, 1, 'customer151', 3)");
            var tokens = new Mock<ITokenTransaction>();
            tokens.Setup(t => t.ValidateToken("valid-token", It.IsAny<string>())).Returns(new UserDto { UserId = 1, UserName = "admin" });
            tokens.Setup(t => t.ValidateToken("customer-token", It.IsAny<string>())).Returns(new UserDto { UserId = 151, UserName = "customer151" });
            var permissions = new Mock<IUserPermissionsTransaction>();
            permissions.Setup(p => p.ValidateUserRolePermissions(It.IsAny<int>(), It.IsAny<string>(), It.IsAny<HttpMethod>())).Returns(true);
            permissions.Setup(p => p.IsAdminUser(It.IsAny<int>())).Returns<int>(id => new UserPermissionsTransaction().IsAdminUser(id));
            _server = new ApiServer(builder =>
            {
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(permissions.Object).As<IUserPermissionsTransaction>();
                builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
            });
        }

        public void Dispose()
        {
            HostingServer.Sql(Cleanup);
            _server.Dispose();
        }

        [Fact]
        public async Task The_hosts_site_builder_and_spam_filter_settings_are_saved_and_read_back()
        {
            var saved = await Send("admin:valid-token", HttpMethod.Put, "configuration/applications/sitepro",
                new JObject { ["Url"] = "http://127.0.0.1:1/builder", ["UserName"] = "host", ["Password"] = "Host-pass1", ["IsEnable"] = true });
            await Send("admin:valid-token", HttpMethod.Put, "configuration/applications/spamexperts",
                new JObject { ["Url"] = "http://127.0.0.1:2/filter", ["UserName"] = "api", ["Password"] = "Api-key1", ["MXRecords"] = "mx.filter", ["IsEnable"] = true });

            var sitepro = await Send("admin:valid-token", HttpMethod.Get, "configuration/applications/sitepro/1");
            var spamExperts = await Send("admin:valid-token", HttpMethod.Get, "configuration/applications/spamexperts/1");

            Assert.Equal(HttpStatusCode.OK, saved.Item1);
            Assert.Equal("http://127.0.0.1:1/builder", (string)sitepro.Item2["Url"]);
            Assert.True((bool)sitepro.Item2["IsEnable"]);
            Assert.Equal("mx.filter", (string)spamExperts.Item2["MXRecords"]);
        }

        [Fact]
        public async Task A_customer_may_not_turn_an_application_on_nor_read_a_customers_settings()
        {
            var enable = await Send("customer151:customer-token", HttpMethod.Put, "configuration/applications/sitepro",
                new JObject { ["Url"] = "http://127.0.0.1:1/builder", ["IsEnable"] = true });
            var read = await Send("admin:valid-token", HttpMethod.Get, "configuration/applications/spamexperts/151");

            Assert.Equal(HttpStatusCode.Forbidden, enable.Item1);
            Assert.Equal(HttpStatusCode.Forbidden, read.Item1);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""siteproconfig"" WHERE ""userid"" = 151"));
        }

        private async Task<Tuple<HttpStatusCode, JToken>> Send(string token, HttpMethod method, string path, JObject body = null)
        {
            var content = body == null ? null : new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            var response = await _server.SendAsync(method, path, content, token);
            var text = await response.Content.ReadAsStringAsync();
            return Tuple.Create(response.StatusCode, text.StartsWith("{") ? JToken.Parse(text) : (JToken)text);
        }
    }
}
