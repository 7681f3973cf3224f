using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The control servers and their configured operations through the in-memory server to PostgreSQL.
    /// </summary>
    public class ControlServersTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public void Dispose()
        {
            Sql(@"DELETE FROM ""controlservers"" WHERE ""systemname"" LIKE 'test-%'");
        }

        [Fact]
        public async Task A_control_server_is_added_edited_given_an_operation_that_is_listed_changed_and_deleted_and_deleted_itself()
        {
            using (var server = CreateServer())
            {
                int id = (int)(await Send(server, "host", HttpMethod.Post, "control-servers", new JObject
                {
                    ["SystemName"] = "test-cs1", ["FriendlyName"] = "Primary", ["ControlServerIp"] = "127.0.0.1", ["Url"] = "http://127.0.0.1/"
                }))["ControlServerId"];
                await Send(server, "host", HttpMethod.Put, "control-servers/" + id, new JObject
                {
                    ["ControlServerId"] = id, ["SystemName"] = "test-cs1", ["FriendlyName"] = "Main", ["ControlServerIp"] = "127.0.0.2", ["UserName"] = "svc", ["DomainName"] = "CORP"
                });
                var read = await Send(server, "host", HttpMethod.Get, "control-servers/" + id);
                Assert.Equal("Main", (string)read["FriendlyName"]);
                Assert.Equal("svc CORP", (string)read["UserName"] + " " + (string)read["DomainName"]);
                Assert.Equal("127.0.0.2", (string)read["ControlServerIp"]);
                Assert.Contains(id, (await Send(server, "host", HttpMethod.Get, "control-servers"))["ControlServers"].Select(c => (int)c["ControlServerId"]));

                await Send(server, "host", HttpMethod.Post, "control-server/configuretask", new JObject
                {
                    ["ControlServerId"] = id, ["Name"] = "Backup", ["ExecutingPath"] = "/opt/backup",
                    ["ControlServersConfiguredOperation"] = new JArray(new JObject { ["ControlServerOperationId"] = 4, ["OperationName"] = "Copy" })
                });
                var listed = (await Send(server, "host", HttpMethod.Get, "control-server/configred-operation?ControlServerId=" + id))["ControlServersConfiguredOperation"];
                int operationId = (int)listed.Single()["ControlServerOperationId"];
                Assert.Equal("Backup", (string)listed.Single()["OperationName"]);
                Assert.Equal("1", Scalar(@"SELECT count(*) FROM ""controlserversconfiguredoperationingredient"" WHERE ""controlserversconfiguredoperationid"" = " + operationId + @" AND ""operationname"" = 'Copy'"));

                await Send(server, "host", HttpMethod.Post, "control-server/configuretask", new JObject
                {
                    ["ID"] = operationId, ["ControlServerId"] = id, ["Name"] = "Nightly backup", ["ExecutingPath"] = "/opt/backup",
                    ["ControlServersConfiguredOperation"] = new JArray(new JObject { ["ControlServerOperationId"] = 4, ["OperationName"] = "Copy", ["Interval"] = 30 })
                });
                Assert.Equal("Nightly backup", Scalar(@"SELECT ""name"" FROM ""controlserversconfiguredoperation"" WHERE ""id"" = " + operationId));
                Assert.Equal("30", Scalar(@"SELECT string_agg(""interval""::text, ',') FROM ""controlserversconfiguredoperationingredient"" WHERE ""controlserversconfiguredoperationid"" = " + operationId));

                await Send(server, "host", HttpMethod.Delete, "control-server/" + id + "/" + operationId);
                Assert.Equal("0", Scalar(@"SELECT count(*) FROM ""controlserversconfiguredoperation"" WHERE ""controlserverid"" = " + id));

                await Send(server, "host", HttpMethod.Delete, "control-servers/" + id);
                Assert.Equal("0", Scalar(@"SELECT count(*) FROM ""controlservers"" WHERE ""controlserverid"" = " + id));
            }
        }

        [Fact]
        public async Task A_general_operation_without_ingredients_is_changed_when_saved_again()
        {
            using (var server = CreateServer())
            {
                int id = (int)(await Send(server, "host", HttpMethod.Post, "control-servers", new JObject { ["SystemName"] = "test-cs3", ["FriendlyName"] = "General" }))["ControlServerId"];
                var operation = new JObject { ["ControlServerId"] = id, ["Name"] = "Cleanup", ["ExecutingPath"] = "/opt/clean", ["ToolId"] = 2, ["ControlServersConfiguredOperation"] = new JArray() };
                await Send(server, "host", HttpMethod.Post, "control-server/generaloperation", operation);
                operation["ID"] = int.Parse(Scalar(@"SELECT ""id"" FROM ""controlserversconfiguredoperation"" WHERE ""controlserverid"" = " + id));
                operation["Name"] = "Nightly cleanup";
                await Send(server, "host", HttpMethod.Post, "control-server/generaloperation", operation);

                Assert.Equal("Nightly cleanup", Scalar(@"SELECT ""name"" FROM ""controlserversconfiguredoperation"" WHERE ""controlserverid"" = " + id));
            }
        }

        [Fact]
        public async Task A_control_server_without_a_name_is_refused_with_the_models_message()
        {
            using (var server = CreateServer())
            {
                var response = await server.SendAsync(HttpMethod.Post, "control-servers",
                    new StringContent(new JObject { ["FriendlyName"] = "No name" }.ToString(), Encoding.UTF8, "application/json"), "host:t-host");

                Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
                Assert.Contains("System Name is required.", await response.Content.ReadAsStringAsync());
                Assert.Equal("0", Scalar(@"SELECT count(*) FROM ""controlservers"" WHERE ""friendlyname"" = 'No name'"));

                response = await server.SendAsync(HttpMethod.Post, "control-server/configuretask",
                    new StringContent(new JObject { ["ControlServerId"] = 1, ["ExecutingPath"] = "/opt/none" }.ToString(), Encoding.UTF8, "application/json"), "host:t-host");
                Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
                Assert.Contains("\"Name is required.", await response.Content.ReadAsStringAsync());
            }
        }

        [Fact]
        public async Task A_control_server_is_not_found_for_a_caller_who_does_not_hold_it_and_refused_to_one_without_the_right()
        {
            using (var server = CreateServer())
            {
                int id = (int)(await Send(server, "host", HttpMethod.Post, "control-servers", new JObject { ["SystemName"] = "test-cs2", ["FriendlyName"] = "Host's" }))["ControlServerId"];

                var other = await server.SendAsync(HttpMethod.Get, "control-servers/" + id, authToken: "reseller:t-reseller");
                Assert.Equal(HttpStatusCode.NotFound, other.StatusCode);
                var refused = await server.SendAsync(HttpMethod.Get, "control-servers", authToken: "customer:t-customer");
                Assert.Equal(HttpStatusCode.Forbidden, refused.StatusCode);
            }
        }

        private static ApiServer CreateServer()
        {
            var tokens = new Mock<ITokenTransaction>();
            tokens.Setup(t => t.ValidateToken("t-host", It.IsAny<string>())).Returns(new UserDto { UserId = 1, IsSubadmin = false });
            tokens.Setup(t => t.ValidateToken("t-reseller", It.IsAny<string>())).Returns(new UserDto { UserId = 8, IsSubadmin = false });
            tokens.Setup(t => t.ValidateToken("t-customer", It.IsAny<string>())).Returns(new UserDto { UserId = 9, IsSubadmin = false });
            var permissions = new Mock<IUserPermissionsTransaction>();
            permissions.Setup(p => p.ValidateUserRolePermissions(It.IsIn(1, 8), It.IsAny<string>(), It.IsAny<HttpMethod>())).Returns(true);
            permissions.Setup(p => p.ValidateUserRolePermissions(9, "ControlServers", It.IsAny<HttpMethod>())).Returns(false);
            permissions.Setup(p => p.ValidateUserRolePermissions(9, It.Is<string>(s => s != "ControlServers"), It.IsAny<HttpMethod>())).Returns(true);
            return new ApiServer(builder =>
            {
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(permissions.Object).As<IUserPermissionsTransaction>();
                builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
            });
        }

        private static async Task<JObject> Send(ApiServer server, string user, HttpMethod method, string path, JObject body = null)
        {
            var content = body == null ? null : new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            var response = await server.SendAsync(method, path, content, user + ":t-" + user);
            var text = await response.Content.ReadAsStringAsync();
            Assert.True(response.IsSuccessStatusCode, method + " " + path + ": " + response.StatusCode + " " + text);
            return JObject.Parse(text);
        }

        private static string Scalar(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        private static void Sql(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
