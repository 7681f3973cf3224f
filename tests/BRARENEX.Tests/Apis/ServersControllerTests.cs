using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.ServerInfoService;
using BRARENEX.Stubs.ServerInfoAgent;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The servers and server-info routes through the in-memory server to PostgreSQL, with the
    /// server-info agent stand-in hosted on 127.0.0.1 as the agent of the servers added.
    /// </summary>
    public class ServersControllerTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";
        private const string Token = "admin:valid-token";

        private readonly ServiceHost _agent;
        private readonly string _agentPort;

        public ServersControllerTests()
        {
            _agentPort = FreePort().ToString();
            _agent = new ServiceHost(new ServerInfoAgentStandIn(new[] { "DnsServerService" }), new Uri("http://127.0.0.1:" + _agentPort));
            _agent.AddServiceEndpoint(typeof(IServerInfoService), BindingHelper.GetBinding(), "http://127.0.0.1:" + _agentPort + ServicePathConstants.ServerInfoEndpointService);
            _agent.Open();
        }

        public void Dispose()
        {
            _agent.Close();
            Sql(@"DELETE FROM ""serverbindings"" WHERE ""serverid"" IN (SELECT ""serverid"" FROM ""servers"" WHERE ""name"" LIKE 'test-%');
                  DELETE FROM ""serverroles"" WHERE ""serverid"" IN (SELECT ""serverid"" FROM ""servers"" WHERE ""name"" LIKE 'test-%');
                  DELETE FROM ""servers"" WHERE ""name"" LIKE 'test-%'");
        }

        [Fact]
        public async Task A_server_is_added_edited_summarised_restarted_and_deleted()
        {
            using (var server = CreateServer())
            {
                int serverId = await AddServer(server, new JObject
                {
                    ["SystemName"] = "test-web1", ["DisplayName"] = "Web one", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.1",
                    ["UserName"] = "administrator", ["UserPassword"] = "secret", ["IsPrimary"] = true, ["OnPremises"] = true
                });
                Assert.Equal("1", Scalar(@"SELECT count(*) FROM ""servers"" WHERE ""serverid"" = " + serverId + @" AND ""name"" = 'test-web1'"));

                await Send(server, HttpMethod.Put, "servers/" + serverId, new JObject { ["UserName"] = "operator", ["UserPassword"] = "new-secret", ["IsPrimary"] = false, ["BuildNumber"] = "2.1" });
                var read = await Send(server, HttpMethod.Get, "servers/" + serverId);
                Assert.Equal("operator", (string)read["UserName"]);
                Assert.Equal("2.1", (string)read["BuildNumber"]);

                var listed = await Send(server, HttpMethod.Get, "servers?ConfiguredOnly=false&SystemName=test-web");
                Assert.Equal(serverId, (int)listed["Servers"].Single()["ServerId"]);

                var ram = await Send(server, HttpMethod.Get, "servers/" + serverId + "/server-usage/ram");
                Assert.True((int)ram["PhysicalTotal"] > 0);
                var summary = await Send(server, HttpMethod.Get, "servers/" + serverId + "/server-summary");
                Assert.Equal(Environment.MachineName, (string)summary["ComputerName"]);

                var restarted = await Send(server, HttpMethod.Put, "servers/" + serverId + "/restart");
                Assert.Equal("Server restarted (1)", (string)restarted["Message"]);

                Sql(@"INSERT INTO ""dedicatedserversetting"" (""serverid"", ""userid"") VALUES (" + serverId + ", 1)");
                await Send(server, HttpMethod.Delete, "servers/" + serverId);
                Assert.Equal("0", Scalar(@"SELECT count(*) FROM ""dedicatedserversetting"" WHERE ""serverid"" = " + serverId));
                var response = await server.SendAsync(HttpMethod.Get, "servers/" + serverId, authToken: Token);
                Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
                Assert.Equal("0", Scalar(@"SELECT count(*) FROM ""servers"" WHERE ""serverid"" = " + serverId));
            }
        }

        [Fact]
        public async Task A_server_without_a_name_is_refused_with_the_models_message()
        {
            using (var server = CreateServer())
            {
                var content = new StringContent(new JObject { ["DisplayName"] = "No name", ["ServerIp"] = "", ["UserName"] = "a" }.ToString(), Encoding.UTF8, "application/json");
                var response = await server.SendAsync(HttpMethod.Post, "servers", content, Token);

                Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
                var errors = JObject.Parse(await response.Content.ReadAsStringAsync())["Errors"];
                Assert.Contains("The SystemName field is required.", errors.Select(e => (string)e));
            }
        }

        [Fact]
        public async Task The_list_of_a_role_holds_only_its_servers_with_their_role()
        {
            using (var server = CreateServer())
            {
                int dns = await AddServer(server, new JObject { ["SystemName"] = "test-dns", ["DisplayName"] = "DNS", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.2" });
                await Send(server, HttpMethod.Post, "servers", new JObject { ["SystemName"] = "test-mail", ["DisplayName"] = "Mail", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.3" });
                Sql(@"INSERT INTO ""serverroles"" (""roleid"", ""serverid"", ""rolename"") VALUES (3, " + dns + ", 'DNS')");
                string serverRoleId = Scalar(@"SELECT ""serverroleid"" FROM ""serverroles"" WHERE ""serverid"" = " + dns);

                var listed = await Send(server, HttpMethod.Get, "servers?ServerRole=DNS&SystemName=test-");

                var only = listed["Servers"].Single();
                Assert.Equal(dns, (int)only["ServerId"]);
                Assert.Equal(serverRoleId, (string)only["ServerRoleId"]);
                Assert.Equal(3, (int)only["RoleId"]);
                // the servers list's role filter gives the role's id
                Assert.Equal(dns, (int)(await Send(server, HttpMethod.Get, "servers?ServerRole=3&SystemName=test-"))["Servers"].Single()["ServerId"]);
            }
        }

        [Fact]
        public async Task A_server_whose_agent_does_not_answer_is_listed_as_down()
        {
            using (var server = CreateServer())
            {
                int up = await AddServer(server, new JObject { ["SystemName"] = "test-up", ["DisplayName"] = "Up", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.1" });
                int down = await AddServer(server, new JObject { ["SystemName"] = "test-down", ["DisplayName"] = "Down", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.1" });
                Sql(@"UPDATE ""servers"" SET ""port"" = '" + FreePort() + @"' WHERE ""serverid"" = " + down);

                var listed = await Send(server, HttpMethod.Get, "servers/down");

                var ids = listed["Servers"].Select(s => (int)s["ServerId"]).ToList();
                Assert.Contains(down, ids);
                Assert.DoesNotContain(up, ids);
            }
        }

        [Fact]
        public async Task The_services_of_a_server_are_listed_stopped_and_started_through_its_agent()
        {
            using (var server = CreateServer())
            {
                await AddServer(server, new JObject { ["SystemName"] = "test-services", ["DisplayName"] = "Services", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.1" });

                var stop = await server.SendAsync(HttpMethod.Put, "server-info/127.0.0.1/system-services/stop",
                    new StringContent("{\"ServiceName\":\"DnsServerService\"}", Encoding.UTF8, "application/json"), Token);
                Assert.Equal(HttpStatusCode.OK, stop.StatusCode);
                var listed = JArray.Parse(await (await server.SendAsync(HttpMethod.Get, "server-info/127.0.0.1/system-services", authToken: Token)).Content.ReadAsStringAsync());
                Assert.Equal("Stopped", (string)listed.Single(s => (string)s["ServiceName"] == "DnsServerService")["ServiceStatus"]);

                // a disabled service does not start: the agent's answer is the body
                await server.SendAsync(HttpMethod.Put, "server-info/127.0.0.1/system-services/disable",
                    new StringContent("{\"ServiceName\":\"DnsServerService\"}", Encoding.UTF8, "application/json"), Token);
                var start = await server.SendAsync(HttpMethod.Put, "server-info/127.0.0.1/system-services/start",
                    new StringContent("{\"ServiceName\":\"DnsServerService\"}", Encoding.UTF8, "application/json"), Token);
                Assert.Equal(HttpStatusCode.InternalServerError, start.StatusCode);
                Assert.Equal("The service DnsServerService is disabled", JToken.Parse(await start.Content.ReadAsStringAsync()).ToString());
            }
        }

        [Fact]
        public async Task A_server_is_given_roles_with_their_settings_which_are_read_back_and_removed()
        {
            using (var server = CreateServer())
            {
                int serverId = await AddServer(server, new JObject { ["SystemName"] = "test-roles", ["DisplayName"] = "Roles", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.4" });

                var dns = await Send(server, HttpMethod.Post, "servers/" + serverId + "/roles/3", new JObject
                {
                    ["ServerId"] = serverId,
                    ["ServerRole"] = new JObject { ["ServerId"] = serverId, ["ServerRoleId"] = 0, ["Name"] = "DNS", ["Description"] = "Name server" },
                    ["DnsRoleSettings"] = new JObject
                    {
                        ["SelectedDnsServerType"] = "MsDns", ["PlatForm"] = "windows", ["DnsPath"] = @"C:\Windows\System32\dns", ["NameServer1"] = "ns1.example.test",
                        ["NameServer2"] = "ns2.example.test", ["EmailAddress"] = "hostmaster@example.test"
                    }
                });
                await Send(server, HttpMethod.Post, "servers/" + serverId + "/roles/4", new JObject
                {
                    ["ServerId"] = serverId,
                    ["ServerRole"] = new JObject { ["ServerId"] = serverId, ["Name"] = "Databases", ["Description"] = "SQL Server and MySQL" },
                    ["DatabaseRoleSettings"] = new JObject
                    {
                        ["SqlInstances"] = new JArray(new JObject { ["ServerName"] = "SQL1", ["IpAddress"] = "127.0.0.4", ["Port"] = "1433", ["AdminName"] = "sa", ["AdminPassword"] = "x" }),
                        ["MySqlInstances"] = new JArray(new JObject { ["ServerName"] = "MYSQL1", ["IpAddress"] = "127.0.0.4", ["Port"] = "3306", ["AdminName"] = "root", ["AdminPassword"] = "y" })
                    }
                });

                // a Windows mail server's setup is kept with its settings
                await Send(server, HttpMethod.Post, "servers/" + serverId + "/roles/5", new JObject
                {
                    ["ServerId"] = serverId, ["ServerRole"] = new JObject { ["ServerId"] = serverId, ["Name"] = "Mail", ["Description"] = "SMTP" },
                    ["MailRoleSettings"] = new JObject { ["ServerIp"] = "127.0.0.4", ["ServerType"] = "MicrosoftCDO", ["SmtpDomainName"] = "mail.example.test", ["SmtpPort"] = 2525 }
                });
                var mail = (await Send(server, HttpMethod.Get, "servers/" + serverId + "/roles/5"))["MailRoleSettings"];
                Assert.Equal("MicrosoftCDO mail.example.test 2525", (string)mail["ServerType"] + " " + (string)mail["SmtpDomainName"] + " " + (int)mail["SmtpPort"]);

                var roles = await Send(server, HttpMethod.Get, "servers/" + serverId + "/roles");
                Assert.Equal(new[] { 3, 4, 5 }, roles["ServerRoles"].Select(r => (int)r["RoleId"]));
                var read = await Send(server, HttpMethod.Get, "servers/" + serverId + "/roles/3");
                Assert.Equal("ns1.example.test", (string)read["DnsRoleSettings"]["NameServer1"]);
                Assert.Equal((int)dns["ServerRoleId"], (int)read["ServerRoleId"]);
                Assert.Equal("1", Scalar(@"SELECT count(*) FROM ""serverbindings"" WHERE ""serverid"" = " + serverId + @" AND ""bindingname"" = 'DNS'"));
                var mySql = JObject.Parse(await (await server.SendAsync(HttpMethod.Get, "servers/0/Instance/MySql", authToken: Token)).Content.ReadAsStringAsync());
                Assert.Equal("MYSQL1", (string)mySql["MySqlInstances"].Single(i => (string)i["IpAddress"] == "127.0.0.4")["ServerName"]);

                await Send(server, HttpMethod.Delete, "servers/" + serverId + "/roles/3");
                Assert.Equal("0", Scalar(@"SELECT count(*) FROM ""serverroles"" WHERE ""serverid"" = " + serverId + @" AND ""roleid"" = 3"));
            }
        }

        [Fact]
        public async Task A_role_reached_at_a_remote_desktop_port_another_role_of_the_server_uses_is_refused()
        {
            using (var server = CreateServer())
            {
                int serverId = await AddServer(server, new JObject { ["SystemName"] = "test-rdp", ["DisplayName"] = "Rdp", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.5" });
                await Send(server, HttpMethod.Post, "servers/" + serverId + "/roles/7", new JObject
                {
                    ["ServerId"] = serverId, ["ServerRole"] = new JObject { ["ServerId"] = serverId, ["Name"] = "Hyper-V", ["Description"] = "VMs", ["RdpPort"] = 3389 }
                });

                var content = new StringContent(new JObject
                {
                    ["ServerId"] = serverId, ["ServerRole"] = new JObject { ["ServerId"] = serverId, ["Name"] = "Web", ["Description"] = "Sites", ["RdpPort"] = 3389 }
                }.ToString(), Encoding.UTF8, "application/json");
                var response = await server.SendAsync(HttpMethod.Post, "servers/" + serverId + "/roles/1", content, Token);

                Assert.Equal(HttpStatusCode.Conflict, response.StatusCode);
                Assert.Contains("3389", await response.Content.ReadAsStringAsync());
            }
        }

        [Fact]
        public async Task A_dns_role_without_the_name_servers_its_settings_require_is_refused()
        {
            using (var server = CreateServer())
            {
                int serverId = await AddServer(server, new JObject { ["SystemName"] = "test-dns2", ["DisplayName"] = "Dns", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.7" });
                var role = new JObject
                {
                    ["ServerId"] = serverId,
                    ["ServerRole"] = new JObject { ["ServerId"] = serverId, ["Name"] = "DNS", ["Description"] = "Name server" },
                    ["DnsRoleSettings"] = new JObject { ["SelectedDnsServerType"] = "MsDns", ["DnsPath"] = "dns", ["NameServer1"] = "ns1.example.test", ["EmailAddress"] = "hostmaster@example.test" }
                };

                var refused = await server.SendAsync(HttpMethod.Post, "servers/" + serverId + "/roles/3", new StringContent(role.ToString(), Encoding.UTF8, "application/json"), Token);
                role["DnsRoleSettings"]["IsSecondaryOnly"] = true;
                var secondary = await server.SendAsync(HttpMethod.Post, "servers/" + serverId + "/roles/3", new StringContent(role.ToString(), Encoding.UTF8, "application/json"), Token);

                Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
                // the refusal names the field it wants, as a missing [Required] field's does
                Assert.Contains("The NameServer2 field is required.", JObject.Parse(await refused.Content.ReadAsStringAsync())["Errors"].Select(e => (string)e));
                Assert.Equal(HttpStatusCode.Created, secondary.StatusCode);
            }
        }

        [Fact]
        public async Task A_database_role_whose_server_does_not_answer_is_reported_unreachable()
        {
            using (var server = CreateServer())
            {
                int serverId = await AddServer(server, new JObject { ["SystemName"] = "test-db", ["DisplayName"] = "Db", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.6" });
                await Send(server, HttpMethod.Post, "servers/" + serverId + "/roles/4", new JObject
                {
                    ["ServerId"] = serverId, ["ServerRole"] = new JObject { ["ServerId"] = serverId, ["Name"] = "Databases", ["Description"] = "SQL" }
                });

                var response = await server.SendAsync(HttpMethod.Get, "servers/" + serverId + "/roles/Database/Connect?RoleId=4&ServerId=" + serverId + "&IpAddress=127.0.0.6", authToken: Token);

                Assert.Equal(HttpStatusCode.ServiceUnavailable, response.StatusCode);
                Assert.Equal("Unable to establish connection.", (string)JObject.Parse(await response.Content.ReadAsStringAsync())["Description"]);
            }
        }

        [Fact]
        public async Task Servers_dedicated_to_a_customer_and_its_load_balancer_choice_are_saved_and_read()
        {
            using (var server = CreateServer())
            {
                int first = await AddServer(server, new JObject { ["SystemName"] = "test-ded1", ["DisplayName"] = "Ded 1", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.8" });
                int second = await AddServer(server, new JObject { ["SystemName"] = "test-ded2", ["DisplayName"] = "Ded 2", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.9" });

                await Send(server, HttpMethod.Post, "customer-settings/9101/dedicated-server/byuser", new JObject
                {
                    ["AssignedServers"] = new JArray(new JObject { ["ServerId"] = first, ["IsSelected"] = true }, new JObject { ["ServerId"] = second, ["IsSelected"] = true })
                });
                // a save replaces the former choice
                await Send(server, HttpMethod.Post, "customer-settings/9101/dedicated-server/byuser", new JObject
                {
                    ["AssignedServers"] = new JArray(new JObject { ["ServerId"] = second, ["IsSelected"] = true }, new JObject { ["ServerId"] = first, ["IsSelected"] = false })
                });
                var byUser = await Send(server, HttpMethod.Get, "customer-settings/9101/dedicated-server/byuser");
                // the by-server page posts its empty box for another customer (id 0) with the ticked ones
                await Send(server, HttpMethod.Post, "customer-settings/" + second + "/dedicated-server/byserver", new JObject { ["AssignedUsers"] = new JArray(new JObject { ["UserId"] = 9101, ["IsSelected"] = true }, new JObject { ["UserId"] = 0, ["IsSelected"] = true }) });
                var byServer = await Send(server, HttpMethod.Get, "customer-settings/" + second + "/dedicated-server/byserver");
                await Send(server, HttpMethod.Post, "customer-settings/9101/load-balancer-settings", new JObject { ["UserLBSId"] = second, ["UserLBSName"] = "test-ded2" });
                var loadBalancer = await Send(server, HttpMethod.Get, "customer-settings/9101/load-balancer-settings");

                Assert.Equal(second, (int)byUser["AssignedServers"].Single()["ServerId"]);
                Assert.Equal(9101, (int)byServer["AssignedUsers"].Single()["UserId"]);
                Assert.Equal("test-ded2", (string)loadBalancer["UserLBSName"]);
                Sql(@"DELETE FROM ""dedicatedserversetting"" WHERE ""userid"" = 9101; DELETE FROM ""loadbalancersetting"" WHERE ""userid"" = 9101");
            }
        }

        [Fact]
        public async Task Cluster_configurations_are_saved_read_back_with_their_role_configured_and_removed_when_inactive()
        {
            using (var server = CreateServer())
            {
                int serverId = await AddServer(server, new JObject { ["SystemName"] = "test-cluster", ["DisplayName"] = "Cluster", ["Platform"] = "windows", ["ServerIp"] = "127.0.0.10" });
                Sql(@"INSERT INTO ""serverroles"" (""roleid"", ""serverid"", ""rolename"") VALUES (3, " + serverId + ", 'DNS')");

                await Send(server, HttpMethod.Post, "cluster-configurations/windows/dns", new JObject { ["DnsProvidersList"] = new JArray("MsDns"), ["IsActive"] = true });
                await Send(server, HttpMethod.Post, "cluster-configurations/windows/web", new JObject { ["IsActive"] = true, ["Php"] = true, ["DefaultDocuments"] = "index.php" });
                var listed = await Send(server, HttpMethod.Get, "cluster-configurations");

                Assert.Equal("MsDns", (string)listed["WinClusterDns"]["DnsProvidersList"].Single());
                Assert.True((bool)listed["WinClusterDns"]["ServerRoleConfigured"]);
                Assert.Equal("index.php", (string)listed["WinClusterWeb"]["DefaultDocuments"]);
                Assert.False((bool)listed["WinClusterWeb"]["ServerRoleConfigured"]);
                Assert.Equal(1, (int)(await Send(server, HttpMethod.Get, "panel-configuration/webserver?platform=windows"))["TotalRecordCount"]);

                await Send(server, HttpMethod.Post, "cluster-configurations/windows/dns", new JObject { ["DnsProvidersList"] = new JArray("MsDns"), ["IsActive"] = false });
                Assert.Null((await Send(server, HttpMethod.Get, "cluster-configurations"))["WinClusterDns"]);
                Sql(@"DELETE FROM ""clusterconfiguration""");
            }
        }

        #region Helpers

        /// <summary>
        /// The in-memory server with a valid token for user 7 who may use every route; the transactions
        /// of other groups the controllers take are mocks.
        /// </summary>
        private ApiServer CreateServer()
        {
            var tokens = new Mock<ITokenTransaction>();
            tokens.Setup(t => t.ValidateToken("valid-token", It.IsAny<string>())).Returns(new UserDto { UserId = 7, IsSubadmin = false });
            var permissions = new Mock<IUserPermissionsTransaction>();
            permissions.Setup(p => p.ValidateUserRolePermissions(7, It.IsAny<string>(), It.IsAny<HttpMethod>())).Returns(true);
            // the database agent answers no connection
            var databases = new Mock<IDatabasesTransaction>();
            databases.Setup(d => d.CheckConnectivity(It.IsAny<BRARENEX.Workflow.Apis.Models.Databases.DatabaseBaseDto>()))
                .Returns(new BRARENEX.Workflow.Apis.Models.Databases.ConnectivityDto { IsSuccess = false });

            var server = new ApiServer(builder =>
            {
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(new Mock<IUserTransaction>().Object).As<IUserTransaction>();
                builder.RegisterInstance(permissions.Object).As<IUserPermissionsTransaction>();
                builder.RegisterInstance(new Mock<IWebsitesTransaction>().Object).As<IWebsitesTransaction>();
                builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
                builder.RegisterInstance(databases.Object).As<IDatabasesTransaction>();
                builder.RegisterInstance(new Mock<IVirtualizationServerTransaction>().Object).As<IVirtualizationServerTransaction>();
                builder.RegisterInstance(new Mock<IOrganizationTransaction>().Object).As<IOrganizationTransaction>();
            });
            return server;
        }

        /// <summary>
        /// Adds a server; its agents are the stand-in this test hosts.
        /// </summary>
        private async Task<int> AddServer(ApiServer server, JObject body)
        {
            int serverId = (int)(await Send(server, HttpMethod.Post, "servers", body))["ServerId"];
            Sql(@"UPDATE ""servers"" SET ""port"" = '" + _agentPort + @"' WHERE ""serverid"" = " + serverId);
            return serverId;
        }

        private static async Task<JObject> Send(ApiServer server, HttpMethod method, string path, JObject body = null)
        {
            var content = body == null ? null : new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            var response = await server.SendAsync(method, path, content, Token);
            var text = await response.Content.ReadAsStringAsync();
            Assert.True(response.IsSuccessStatusCode, method + " " + path + ": " + response.StatusCode + " " + text);
            return JObject.Parse(text);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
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

        #endregion
    }
}
