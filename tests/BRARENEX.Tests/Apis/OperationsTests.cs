using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The operations routes through the in-memory server to PostgreSQL: repositories (remote file
    /// stores), NAT address mappings and a server's licence, which the licence service stand-in refuses.
    /// </summary>
    public class OperationsTests : IDisposable
    {
        public OperationsTests()
        {
            SupportApi.AddCustomers();
        }

        public void Dispose()
        {
            SupportApi.Sql(@"DELETE FROM ""repository"" WHERE ""repositoryname"" LIKE 'test-%';
                DELETE FROM ""natipaddress"" WHERE ""serverid"" IN (SELECT ""serverid"" FROM ""servers"" WHERE ""name"" LIKE 'test-%');
                DELETE FROM ""servers"" WHERE ""name"" LIKE 'test-%'");
            SupportApi.RemoveCustomers();
        }

        [Fact]
        public async Task A_repository_is_added_listed_edited_and_deleted()
        {
            using (var server = SupportApi.CreateServer())
            {
                var added = await server.Send(HttpMethod.Post, "repositories", SupportApi.Admin,
                    new JObject { ["RepositoryName"] = "test-store", ["IpAddress"] = "127.0.0.5", ["UserName"] = "backup", ["UserPassword"] = "Store#Pass1" }, HttpStatusCode.Created);
                var repositoryId = (int)added["RepositoryId"];

                var listed = await server.Send(HttpMethod.Get, "repositories?RepositoryName=test-", SupportApi.Admin);
                Assert.Equal("127.0.0.5", (string)Assert.Single(listed["Repositories"])["IpAddress"]);

                await server.Send(HttpMethod.Post, "repositories", SupportApi.Admin,
                    new JObject { ["RepositoryId"] = repositoryId, ["RepositoryName"] = "test-store", ["IpAddress"] = "127.0.0.6", ["UserName"] = "backup", ["UserPassword"] = "Store#Pass2" }, HttpStatusCode.Created);
                Assert.Equal("127.0.0.6", (string)(await server.Send(HttpMethod.Get, "repositories/" + repositoryId, SupportApi.Admin))["IpAddress"]);

                Assert.Null((await server.Send(HttpMethod.Delete, "repositories/" + repositoryId, SupportApi.Admin))["ErrorDesc"]);
                Assert.Empty((await server.Send(HttpMethod.Get, "repositories?RepositoryName=test-", SupportApi.Admin))["Repositories"]);
            }
        }

        [Fact]
        public async Task A_repository_without_an_address_is_refused()
        {
            using (var server = SupportApi.CreateServer())
            {
                var refused = await server.Send(HttpMethod.Post, "repositories", SupportApi.Admin,
                    new JObject { ["RepositoryName"] = "test-empty", ["IpAddress"] = "", ["UserName"] = "backup", ["UserPassword"] = "Store#Pass1" }, HttpStatusCode.BadRequest);
                Assert.Contains("The IpAddress field is required.", refused["Errors"].Select(e => (string)e));
            }
        }
    
        [Fact]
        public async Task A_nat_mapping_is_added_listed_and_deleted_by_the_servers_administrator_only()
        {
            SupportApi.Sql(@"INSERT INTO ""servers"" (""name"", ""serverip"", ""createdby"") VALUES ('test-nat', '127.0.0.1', 1)");
            var serverId = ServerId("test-nat");
            using (var server = SupportApi.CreateServer())
            {
                var added = await server.Send(HttpMethod.Post, "panel-conf/nat-ip-addresses", SupportApi.Admin,
                    new JObject { ["ServerId"] = serverId, ["ExternalIpAddress"] = "198.51.100.7", ["InternalIpAddress"] = "10.0.0.7" });
                var natId = (int)added["NatId"];

                var listed = await server.Send(HttpMethod.Get, "panel-conf/nat-ip-addresses?ServerId=" + serverId, SupportApi.Admin);
                var nat = Assert.Single(listed["NatIpAddresses"]);
                Assert.Equal("198.51.100.7 test-nat 127.0.0.1", nat["ExternalIpAddress"] + " " + nat["ServerName"] + " " + nat["ServerIp"]);

                await server.Send(HttpMethod.Delete, "panel-conf/nat-ip-addresses/" + natId, SupportApi.Customer, expected: HttpStatusCode.PreconditionFailed);
                await server.Send(HttpMethod.Delete, "panel-conf/nat-ip-addresses/" + natId, SupportApi.Admin);
                Assert.Equal(0, (int)(await server.Send(HttpMethod.Get, "panel-conf/nat-ip-addresses?ServerId=" + serverId, SupportApi.Admin))["TotalRecords"]);
            }
        }

        [Fact]
        public async Task A_licence_key_set_for_a_server_goes_to_the_licence_service_which_refuses_it()
        {
            SupportApi.Sql(@"INSERT INTO ""servers"" (""name"", ""serverip"", ""createdby"") VALUES ('test-licence', '127.0.0.1', 1)");
            var serverId = ServerId("test-licence");
            var licenceService = new BRARENEX.Stubs.LicenseService.LicenseServiceStandIn("http://127.0.0.1:18592/");
            licenceService.Start();
            try
            {
                using (var server = SupportApi.CreateServer())
                {
                    var set = await server.Send(HttpMethod.Post, "license", SupportApi.Admin,
                        new JObject { ["ServerId"] = serverId, ["LicenseKey"] = "ABCD-EFGH", ["EmailAddress"] = "owner@example.test", ["Activate"] = true });
                    var detail = await server.Send(HttpMethod.Get, "license/" + serverId, SupportApi.Admin);

                    Assert.Equal("The licence service refused the request (activate).", (string)set["ErrorReason"]);
                    Assert.False((bool)detail["IsValid"]);
                    Assert.Contains("ABCD-EFGH", licenceService.Requests[0]);
                    await server.Send(HttpMethod.Get, "license/99999", SupportApi.Admin, expected: HttpStatusCode.NotFound);

                    // a user's licensed feature (the SharePoint users' licence check) is refused likewise
                    var check = await server.Send(HttpMethod.Post, "license/check", SupportApi.Admin, new JObject { ["RoleName"] = "SharePointMembersLicense", ["ResourceName"] = "ann@contoso.example", ["ResourceCount"] = 1 });
                    Assert.Equal("LicenseRefused", (string)check["ErrorCode"]);
                    Assert.Contains(licenceService.Requests, r => r.StartsWith("check") && r.Contains("ann@contoso.example"));
                }
            }
            finally
            {
                licenceService.Stop();
            }
        }

        private static int ServerId(string name)
        {
            using (var connection = new Npgsql.NpgsqlConnection(SupportApi.ConnectionString))
            using (var command = new Npgsql.NpgsqlCommand(@"SELECT ""serverid"" FROM ""servers"" WHERE ""name"" = @name", connection))
            {
                command.Parameters.AddWithValue("name", name);
                connection.Open();
                return (int)command.ExecuteScalar();
            }
        }
    }
}
