using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.DatabasesService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Stubs.DatabaseAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The databases routes through the in-memory server to PostgreSQL and the database agent
    /// stand-in, on a server whose database role has an SQL Server and a MySQL instance.
    /// </summary>
    public class DatabasesTests : IDisposable
    {
        private const int Owner = 25;

        private readonly DatabaseAgentStandIn _agent = new DatabaseAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public DatabasesTests()
        {
            _server = new HostingServer((typeof(IDatabasesService), _agent, ServicePathConstants.DatabasesEndpointService));
            _roleId = _server.AddRole(4, new DatabaseServerRole
            {
                SqlInstances = new List<SqlInstance> { new SqlInstance { ServerName = "SQL1", AdminName = "sa", AdminPassword = "sa-secret", DatabasePath = @"D:\Data" } },
                MySqlInstances = new List<MySqlInstance> { new MySqlInstance { ServerName = "MYSQL1", AdminName = "root", AdminPassword = "root-secret" } }
            });
            HostingServer.Sql(@"INSERT INTO ""plan"" (""planid"", ""displayname"", ""ownerid"") VALUES (9004, 'test-db-plan', 1);
                INSERT INTO ""planresource"" (""planid"", ""resourceid"", ""quantity"") SELECT 9004, ""resourceid"", 2 FROM ""resource"" WHERE ""systemname"" = 'Databases';
                INSERT INTO ""soldplan"" (""planid"", ""userid"", ""quantity"", ""ownerid"") VALUES (9004, " + Owner + ", 1, 1)");
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""databasetask""; DELETE FROM ""databaseusermapping""; DELETE FROM ""databaseuser""; DELETE FROM ""database"";
                DELETE FROM ""soldplan"" WHERE ""planid"" = 9004; DELETE FROM ""planresource"" WHERE ""planid"" = 9004; DELETE FROM ""plan"" WHERE ""planid"" = 9004");
            _server.Dispose();
        }

        [Fact]
        public async Task Databases_and_a_user_are_made_assigned_backed_up_restored_shrunk_and_deleted_on_the_instances()
        {
            int sqlId = (int)(await _server.Ok(HttpMethod.Post, "databases", Database("shopdb", "mssql", "SQL1")))["DatabaseId"];
            int mySqlId = (int)(await _server.Ok(HttpMethod.Post, "databases", Database("blogdb", "mysql", "MYSQL1")))["DatabaseId"];
            Assert.True(_agent.InstanceOf(new BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto { ServerName = "MYSQL1" }).Databases.ContainsKey("blogdb"));
            var sql1 = _agent.InstanceOf(new BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto { ServerName = "SQL1" });
            Assert.Equal(100, sql1.Databases["shopdb"].DataFileSize);

            int userId = (int)(await _server.Ok(HttpMethod.Post, "databases/users", new JObject
            {
                ["DatabaseUserName"] = "shopuser", ["Password"] = "First-pass1", ["Provider"] = "mssql", ["InstanceName"] = "SQL1", ["ServerRoleId"] = _roleId, ["OwnerId"] = Owner
            }))["DatabaseUserId"];
            await _server.Ok(HttpMethod.Put, "databases/" + sqlId + "/assign", new JObject { ["DatabaseUserList"] = new JArray("shopuser") });
            Assert.Contains("shopuser", sql1.Databases["shopdb"].Logins);
            Assert.Equal("shopuser", (string)(await _server.Ok(HttpMethod.Get, "databases/" + sqlId))["DatabaseUserList"].Single());

            await _server.Ok(HttpMethod.Put, "databases/users/" + userId + "/change-password", new JObject { ["Password"] = "Second-pass2" });
            var connected = await _server.Ok(HttpMethod.Post, "databases/" + sqlId + "/connectivity", new JObject { ["DatabaseUserName"] = "shopuser", ["DatabaseUserPassword"] = "Second-pass2" });
            Assert.True((bool)connected["IsConnected"]);

            var backup = await _server.Ok(HttpMethod.Post, "databases/" + sqlId + "/backup");
            string file = (string)backup["DatabaseFilePath"];
            Assert.True(sql1.Backups.ContainsKey(file));
            sql1.Databases.Remove("shopdb");
            await _server.Ok(HttpMethod.Post, "databases/" + sqlId + "/restore", new JObject { ["BrowsePath"] = file });
            Assert.Contains("shopuser", sql1.Databases["shopdb"].Logins);
            await _server.Ok(HttpMethod.Post, "databases/" + sqlId + "/shrink");
            Assert.Equal(1, sql1.Databases["shopdb"].Shrinks);
            var history = await _server.Ok(HttpMethod.Get, "databases/" + sqlId + "/action-history");
            Assert.Equal(new[] { "Restore:Completed", "Backup:Completed" }, history["DatabaseTasks"].Select(t => (string)t["TaskName"] + ":" + (string)t["TaskStatus"]));

            await _server.Ok(HttpMethod.Delete, "databases/" + sqlId);
            await _server.Ok(HttpMethod.Delete, "databases/users/" + userId);
            Assert.False(sql1.Databases.ContainsKey("shopdb"));
            Assert.False(sql1.Logins.ContainsKey("shopuser"));
            var listed = await _server.Ok(HttpMethod.Get, "databases?OwnerId=" + Owner);
            Assert.Equal(mySqlId, (int)listed["Databases"].Single()["DatabaseId"]);
        }

        [Fact]
        public async Task A_database_the_instance_refuses_is_answered_400_and_not_stored()
        {
            await _server.Ok(HttpMethod.Post, "databases", Database("one", "mssql", "SQL1"));

            var (status, answer) = await _server.Send(HttpMethod.Post, "databases", Database("one", "mssql", "SQL1"));

            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(BRARENEX.Workflow.Apis.Resources.Messages.DatabaseNotCreated, (string)answer["Message"]);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""database"""));
        }

        [Fact]
        public async Task A_database_past_the_plans_quota_is_refused_and_neither_made_nor_stored()
        {
            await _server.Ok(HttpMethod.Post, "databases", Database("one", "mssql", "SQL1"));
            await _server.Ok(HttpMethod.Post, "databases", Database("two", "mysql", "MYSQL1"));

            var (status, answer) = await _server.Send(HttpMethod.Post, "databases", Database("three", "mssql", "SQL1"));

            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(string.Format(BRARENEX.Workflow.Apis.Resources.Messages.DatabaseQuotaExceeded, 2), (string)answer["Message"]);
            Assert.False(_agent.InstanceOf(new BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto { ServerName = "SQL1" }).Databases.ContainsKey("three"));
            Assert.Equal(2L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""database"""));
        }

        [Fact]
        public async Task The_host_is_not_bound_by_a_plans_quota_and_the_list_counts_every_database_matched()
        {
            for (var i = 1; i <= 3; i++)
            {
                var database = Database("hostdb" + i, "mssql", "SQL1");
                database["OwnerId"] = 1;
                await _server.Ok(HttpMethod.Post, "databases", database);
            }

            var listed = await _server.Ok(HttpMethod.Get, "databases?OwnerId=1&PageSize=2");

            Assert.Equal(2, listed["Databases"].Count());
            Assert.Equal(3, (int)listed["TotalRecords"]);
        }

        [Fact]
        public async Task The_instances_databases_are_listed_with_those_the_panel_holds_marked_imported()
        {
            await _server.Ok(HttpMethod.Post, "databases", Database("shopdb", "mssql", "SQL1"));
            _agent.InstanceOf(new BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto { ServerName = "SQL1" }).Databases["legacy"] = new DatabaseAgentStandIn.Database();

            var listed = await _server.Ok(HttpMethod.Get, "databases/system?ServerRoleId=" + _roleId + "&InstanceName=SQL1");

            var imported = listed["Databases"].ToDictionary(d => (string)d["DatabaseName"], d => (bool)d["IsImported"]);
            Assert.Equal(new Dictionary<string, bool> { ["shopdb"] = true, ["legacy"] = false }, imported);
        }

        [Fact]
        public async Task A_database_the_instance_holds_is_imported_and_one_it_does_not_hold_is_refused()
        {
            _agent.InstanceOf(new BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto { ServerName = "SQL1" }).Databases["legacy"] = new DatabaseAgentStandIn.Database();

            await _server.Ok(HttpMethod.Post, "databases/import", Import("legacy"));
            var (status, _) = await _server.Send(HttpMethod.Post, "databases/import", Import("missing"));

            Assert.Equal(HttpStatusCode.ServiceUnavailable, status);
            Assert.Equal("legacy", HostingServer.Scalar<string>(@"SELECT string_agg(""databasename"", ',') FROM ""database"""));
            Assert.Equal(Owner + "/SQL1/mssql", HostingServer.Scalar<string>(@"SELECT ""ownerid"" || '/' || ""instancename"" || '/' || ""provider"" FROM ""database"""));
        }

        private JObject Import(string name)
        {
            return new JObject
            {
                ["DatabaseName"] = name, ["Provider"] = "mssql", ["InstanceName"] = "SQL1", ["ServerRoleId"] = _roleId,
                ["OwnerId"] = Owner, ["WebsiteId"] = 1, ["WebsiteName"] = "shop.test", ["UserName"] = "owner25"
            };
        }

        private JObject Database(string name, string provider, string instance)
        {
            return new JObject
            {
                ["DatabaseName"] = name, ["Provider"] = provider, ["InstanceName"] = instance, ["ServerRoleId"] = _roleId,
                ["OwnerId"] = Owner, ["WebsiteId"] = 1, ["DataFileSize"] = 100, ["LogFileSize"] = 50
            };
        }
    }
}
