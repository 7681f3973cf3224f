using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Autofac;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The back end in the in-memory server for the hosting routes (DNS zones, databases, mail
    /// domains): signed in as the host administrator (user 1) with a token, on a server row
    /// whose agents are the stand-ins hosted here on 127.0.0.1, given the roles a test names.
    /// </summary>
    public sealed class HostingServer : IDisposable
    {
        public const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";
        private const string Token = "admin:valid-token";

        private readonly List<ServiceHost> _hosts = new List<ServiceHost>();
        private readonly ApiServer _server;

        /// <summary>
        /// Hosts each stand-in at the path its contract's endpoint calls, then adds the server row.
        /// </summary>
        public HostingServer(params (Type Contract, object StandIn, string Path)[] standIns)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var address = "http://127.0.0.1:" + port;
            foreach (var standIn in standIns)
            {
                var host = new ServiceHost(standIn.StandIn, new Uri(address + standIn.Path));
                host.AddServiceEndpoint(standIn.Contract, BindingHelper.GetBinding(), string.Empty);
                host.Open();
                _hosts.Add(host);
            }

            ServerId = Scalar<int>(@"INSERT INTO ""servers"" (""name"", ""displayname"", ""platform"", ""serverip"", ""protocol"", ""port"")
                VALUES ('test-hosting', 'Hosting', 'windows', '127.0.0.1', 'http', '" + port + @"') RETURNING ""serverid""");

            var tokens = new Mock<ITokenTransaction>();
            tokens.Setup(t => t.ValidateToken("valid-token", It.IsAny<string>())).Returns(new UserDto { UserId = 1, UserName = "admin", IsSubadmin = false });
            // a customer's token (CustomerToken): "user-{id}-token" signs in the customer of that id, who acts for itself
            tokens.Setup(t => t.ValidateToken(It.Is<string>(v => v.StartsWith("user-")), It.IsAny<string>())).Returns<string, string>((v, ip) => new UserDto { UserId = int.Parse(v.Split('-')[1]), UserName = "customer", IsSubadmin = false });
            var permissions = new Mock<IUserPermissionsTransaction>();
            permissions.Setup(p => p.ValidateUserRolePermissions(It.IsAny<int>(), It.IsAny<string>(), It.IsAny<HttpMethod>())).Returns(true);
            permissions.Setup(p => p.ValidateRights(It.IsAny<int>(), It.IsAny<int>())).Returns(true);
            permissions.Setup(p => p.GetUserById(It.IsAny<int>())).Returns<int>(id => new BRARENEX.Workflow.Apis.Transactions.UserPermissionsTransaction().GetUserById(id));
            permissions.Setup(p => p.CheckRightsToViewObject(It.IsAny<BRARENEX.DAL.Entities.ExgMailbox>(), It.IsAny<int>())).Returns<BRARENEX.DAL.Entities.ExgMailbox, int>((m, id) => new BRARENEX.Workflow.Apis.Transactions.UserPermissionsTransaction().CheckRightsToViewObject(m, id));
            permissions.Setup(p => p.CheckEntityLevelPermissions(It.IsAny<System.Collections.Generic.List<int>>(), It.IsAny<BRARENEX.Workflow.Apis.Models.ApiUserDto>())).Returns(true);
            permissions.Setup(p => p.CheckPermission(It.IsAny<int>(), It.IsAny<int>(), It.IsAny<EnumRole>(), It.IsAny<EnumFeaturePermissionMappings>(), It.IsAny<EnumFeatureType>())).ReturnsAsync(true);
            _server = new ApiServer(builder =>
            {
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(new Mock<IUserTransaction>().Object).As<IUserTransaction>();
                builder.RegisterInstance(permissions.Object).As<IUserPermissionsTransaction>();
                builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
                // the websites' and applications' transactions the controllers hold (none of their
                // members is called on these routes)
                builder.RegisterInstance(new Mock<IWebsitesTransaction>().Object).As<IWebsitesTransaction>().PreserveExistingDefaults();
                builder.RegisterInstance(new Mock<IApplicationsTransaction>().Object).As<IApplicationsTransaction>().PreserveExistingDefaults();
            });
        }

        public int ServerId { get; }
        /// <summary>
        /// The token the requests are sent with: the administrator's, or a customer's (CustomerToken).
        /// </summary>
        public string AuthToken { get; set; } = Token;

        public static string CustomerToken(int userId) => "customer:user-" + userId + "-token";

        /// <summary>
        /// Gives the server a role (its id in the roles catalogue) with these settings; the new
        /// server role's id.
        /// </summary>
        public int AddRole(int roleId, object settings, int capacity = 0)
        {
            var xml = new StringWriter();
            new XmlSerializer(settings.GetType()).Serialize(xml, settings);
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(@"INSERT INTO ""serverroles"" (""roleid"", ""serverid"", ""serverip"", ""displayname"", ""configurationxml"", ""capacity"")
                VALUES (@roleId, @serverId, '127.0.0.1', 'test role', @xml, @capacity) RETURNING ""serverroleid""", connection))
            {
                command.Parameters.AddWithValue("roleId", roleId);
                command.Parameters.AddWithValue("serverId", ServerId);
                command.Parameters.AddWithValue("xml", xml.ToString());
                command.Parameters.AddWithValue("capacity", capacity);
                connection.Open();
                return (int)command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Sends the request as the signed-in administrator; the answer's status and body.
        /// </summary>
        public async Task<(HttpStatusCode Status, JToken Body)> Send(HttpMethod method, string path, JObject body = null)
        {
            var content = body == null ? null : new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            var response = await _server.SendAsync(method, path, content, AuthToken);
            var text = response.Content == null ? null : await response.Content.ReadAsStringAsync();
            return (response.StatusCode, string.IsNullOrEmpty(text) ? null : JToken.Parse(text));
        }

        /// <summary>
        /// As Send, for a request that must succeed.
        /// </summary>
        public async Task<JToken> Ok(HttpMethod method, string path, JObject body = null)
        {
            var (status, answer) = await Send(method, path, body);
            Assert.True((int)status < 300, method + " " + path + ": " + status + " " + answer);
            return answer;
        }

        public static T Scalar<T>(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                var value = command.ExecuteScalar();
                return value == null || value is DBNull ? default(T) : (T)Convert.ChangeType(value, typeof(T));
            }
        }

        public static void Sql(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            _server.Dispose();
            foreach (var host in _hosts)
            {
                host.Close();
            }
            Sql(@"DELETE FROM ""serverroles"" WHERE ""serverid"" = " + ServerId + @"; DELETE FROM ""servers"" WHERE ""serverid"" = " + ServerId);
        }
    }
}
