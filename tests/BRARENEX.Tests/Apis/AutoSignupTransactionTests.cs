using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using AutoMapper;
using BRARENEX.Workflow.Apis.Models.AutoSignup;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Profiles;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The auto sign-up portal: its install route through the in-memory server, and AutoSignupTransaction's setups,
    /// against PostgreSQL.
    /// </summary>
    public class AutoSignupTransactionTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";
        private const string Cleanup = @"DELETE FROM ""autosignup""; DELETE FROM ""workflowinstances""; DELETE FROM ""workflowscriptinghistory""; DELETE FROM ""workflowscriptinghashhistory"";
            DELETE FROM ""website"" WHERE ""websitename"" = 'signup.example.test'; DELETE FROM ""database"" WHERE ""databasename"" = 'signupdb';
            DELETE FROM ""servers"" WHERE ""name"" = 'test-signup'; DELETE FROM ""token"" WHERE ""authtoken"" = 'admin-token'";

        private readonly AutoSignupTransaction _transaction = new AutoSignupTransaction
        {
            Mapper = new MapperConfiguration(cfg => cfg.AddProfile<AutoSignupProfile>()).CreateMapper()
        };

        public AutoSignupTransactionTests()
        {
            Sql(Cleanup);
        }

        public void Dispose()
        {
            Sql(Cleanup);
        }

        [Fact]
        public async Task The_install_route_records_the_installation_of_the_portal_on_a_known_database_its_routes_list_and_uninstall_it()
        {
            Sql(@"INSERT INTO ""token"" (""userid"", ""authtoken"", ""issuedon"", ""revokedat"", ""expirytime"", ""modifiedon"") VALUES (1, 'admin-token', now(), now(), now() + interval '1 hour', now())");
            var serverId = Scalar<int>(@"INSERT INTO ""servers"" (""name"", ""serverip"") VALUES ('test-signup', '10.20.30.40') RETURNING ""serverid""");
            var databaseId = Scalar<int>(@"INSERT INTO ""database"" (""databasename"", ""provider"") VALUES ('signupdb', 'mssql') RETURNING ""databaseid""");
            var websiteId = Scalar<int>(@"INSERT INTO ""website"" (""websitename"", ""serverid"") VALUES ('signup.example.test', " + serverId + @") RETURNING ""websiteid""");

            using (var server = SupportApi.CreateServer())
            {
                var answer = await server.Send(HttpMethod.Post, "auto-signup", SupportApi.Admin, Install(websiteId, databaseId, serverId));
                var refused = await server.Send(HttpMethod.Post, "auto-signup", SupportApi.Admin, Install(websiteId, databaseId + 1000, serverId), HttpStatusCode.BadRequest);

                var id = (int)answer["content"]["data"]["autoSignUpId"];
                Assert.Equal(serverId, Scalar<int>(@"SELECT ""senderserverid"" FROM ""autosignup"" WHERE ""autosignupid"" = " + id));
                Assert.Equal(websiteId, Scalar<int>(@"SELECT ""websiteid"" FROM ""autosignup"" WHERE ""autosignupid"" = " + id));
                Assert.Equal("Database not known", (string)refused["status"]["message"]);
                Assert.Equal(1L, Scalar<long>(@"SELECT count(*) FROM ""autosignup"""));

                var listed = await server.Send(HttpMethod.Get, "auto-signup", SupportApi.Admin);
                var updated = await server.Send(HttpMethod.Put, "auto-signup/" + id + "/update", SupportApi.Admin);
                var detail = await server.Send(HttpMethod.Get, "auto-signup/" + id, SupportApi.Admin);
                await server.Send(HttpMethod.Delete, "auto-signup/" + id, SupportApi.Admin);

                Assert.Equal("signup.example.test", (string)listed["content"]["Installations"].Single(i => (int)i["AutoSignupId"] == id)["WebsiteName"]);
                Assert.Equal(StatusCodes.OK, (string)updated["content"]["StatusCode"]);
                Assert.Equal(websiteId, (int)detail["content"]["WebsiteId"]);
                Assert.Equal(0L, Scalar<long>(@"SELECT count(*) FROM ""autosignup"""));
            }
        }

        [Fact]
        public async Task An_install_keeps_the_undo_scripts_of_the_down_folder_without_running_them()
        {
            var serverId = Scalar<int>(@"INSERT INTO ""servers"" (""name"", ""serverip"") VALUES ('test-signup', '10.20.30.40') RETURNING ""serverid""");
            var databaseId = Scalar<int>(@"INSERT INTO ""database"" (""databasename"", ""provider"") VALUES ('signupdb', 'mssql') RETURNING ""databaseid""");
            var websiteId = Scalar<int>(@"INSERT INTO ""website"" (""websitename"", ""serverid"") VALUES ('signup.example.test', " + serverId + @") RETURNING ""websiteid""");
            var undoScript = System.IO.Path.Combine(BRARENEX.Provisioning.Common.Helpers.Environment.DownDbFolder, "001.sql");
            System.IO.Directory.CreateDirectory(BRARENEX.Provisioning.Common.Helpers.Environment.DownDbFolder);
            System.IO.File.WriteAllText(undoScript, "DROP TABLE signup_users;");

            try
            {
                using (var server = SupportApi.CreateServer())
                {
                    await server.Send(HttpMethod.Post, "auto-signup", SupportApi.Admin, Install(websiteId, databaseId, serverId));
                }
                Assert.Equal(@"[""DROP TABLE signup_users;""]", Scalar<string>(@"SELECT ""undoinstallscripts"" FROM ""autosignup"""));
            }
            finally
            {
                System.IO.File.Delete(undoScript);
            }
        }

        [Fact]
        public void A_self_setup_is_installed_for_its_owner_listed_and_uninstalled()
        {
            var installed = _transaction.InstallAutoSignup(Setup("shop.example.test", self: true), 5, "admin");

            Assert.Equal(StatusCodes.OK, installed.StatusCode);
            var item = Assert.IsType<AutoSignupDto>(Assert.Single(installed.Items));
            Assert.True(item.IsActive);
            Assert.Equal(5, item.OwnerId);
            Assert.Equal(1L, Scalar<long>(@"SELECT count(*) FROM ""workflowinstances"" WHERE ""propertysuffix"" = '" + item.AutoSignupId + "'"));
            Assert.Equal("shop.example.test", _transaction.GetAutoSignupInstallationDetail(item.AutoSignupId).WebsiteName);

            var uninstalled = _transaction.UnInstallAutoSignup(item.AutoSignupId, 5);

            Assert.Equal(StatusCodes.OK, uninstalled.StatusCode);
            Assert.Null(_transaction.GetAutoSignupInstallationDetail(item.AutoSignupId));
            Assert.Equal(StatusCodes.OK, _transaction.UnInstallAutoSignup(item.AutoSignupId, 5).StatusCode);
        }

        [Fact]
        public void An_uninstall_removes_the_script_history_of_the_setups_workflow_instance()
        {
            var item = Assert.IsType<AutoSignupDto>(Assert.Single(_transaction.InstallAutoSignup(Setup("history.example.test", self: true), 5, "admin").Items));
            var instance = @"SELECT ""workflowinstanceid"" FROM ""workflowinstances"" WHERE ""propertysuffix"" = '" + item.AutoSignupId + "'";
            Sql(@"INSERT INTO ""workflowscriptinghistory"" " + instance + @"; INSERT INTO ""workflowscriptinghashhistory"" " + instance);

            _transaction.UnInstallAutoSignup(item.AutoSignupId, 5);

            Assert.Equal(0L, Scalar<long>(@"SELECT (SELECT count(*) FROM ""workflowscriptinghistory"") + (SELECT count(*) FROM ""workflowscriptinghashhistory"")"));
        }

        [Fact]
        public void A_shared_setup_keeps_no_owner_and_is_listed_for_nobody()
        {
            var installed = _transaction.InstallAutoSignup(Setup("shared.example.test", self: false), 5, "admin");

            var item = Assert.IsType<AutoSignupDto>(Assert.Single(installed.Items));
            Assert.True(item.AutoSignupId > 0);
            Assert.Equal(0, _transaction.ListAutoSignupInstallations(new AutoSignupSearchDto(), 5).TotalItems);
            Assert.Equal(1L, Scalar<long>(@"SELECT count(*) FROM ""autosignup"" WHERE ""ownerid"" IS NULL"));
        }

        [Fact]
        public void The_list_counts_every_match_of_the_owner_and_pages_by_skip_and_take()
        {
            foreach (var name in new[] { "a.example.test", "b.example.test", "c.example.test" })
            {
                _transaction.InstallAutoSignup(Setup(name, self: true), 5, "admin");
            }
            _transaction.InstallAutoSignup(Setup("other.example.test", self: true), 6, "admin");

            var page = _transaction.ListAutoSignupInstallations(new AutoSignupSearchDto { Skip = 1, Take = 1 }, 5);
            var selfOnly = _transaction.ListAutoSignupInstallations(new AutoSignupSearchDto { IsSelf = true, IsShared = false }, 5);
            var sharedOnly = _transaction.ListAutoSignupInstallations(new AutoSignupSearchDto { IsSelf = false, IsShared = true }, 5);

            Assert.Equal(3, page.TotalItems);
            Assert.Single(page.Results);
            Assert.Equal(3, selfOnly.Results.Count);
            Assert.All(selfOnly.Results, r => Assert.Equal(5, r.OwnerId));
            Assert.Empty(sharedOnly.Results);
        }

        #region Helpers

        private static JObject Install(int websiteId, int databaseId, int serverId)
        {
            return new JObject { ["WebsiteId"] = websiteId, ["DatabaseId"] = databaseId, ["SenderPublicIp"] = "10.20.30.40", ["ConnectingServerId"] = serverId };
        }

        private static AutoSignupDto Setup(string websiteName, bool self)
        {
            return new AutoSignupDto
            {
                WebsiteId = 1, DatabaseId = 2, DatabaseUserId = 3, WebsiteName = websiteName, VirDirName = "signup",
                IsSelf = self, IsShared = !self
            };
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

        private static T Scalar<T>(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                return (T)command.ExecuteScalar();
            }
        }

        #endregion
    }
}
