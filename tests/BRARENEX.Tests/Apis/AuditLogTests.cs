using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The audit log against PostgreSQL: what the audited routes do is written through the procedures the
    /// transaction calls by name and listed and read back on the audit-logs routes.
    /// </summary>
    public class AuditLogTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public void Dispose()
        {
            Sql(@"DELETE FROM ""auditlog""; DELETE FROM ""token""");
        }

        [Fact]
        public async Task A_sign_in_is_listed_and_read_back_on_the_audit_log_routes()
        {
            using (var server = new ApiServer(builder => builder.RegisterInstance(new Mock<IUserTransaction>().Object).As<IUserTransaction>()))
            {
                var body = new JObject { ["LoginName"] = "admin", ["Password"] = "admin123", ["ApplicationName"] = "tests" };
                var signIn = await server.SendAsync(HttpMethod.Post, "auth-tokens", new StringContent(body.ToString(), Encoding.UTF8, "application/json"));
                var authToken = "admin:" + (string)JObject.Parse(await signIn.Content.ReadAsStringAsync())["AuthToken"];

                var list = await server.SendAsync(HttpMethod.Get, "audit-logs?ActionName=GenerateToken&CurrentPage=1&PageSize=10", authToken: authToken);
                Assert.Equal(HttpStatusCode.OK, list.StatusCode);
                var logs = JObject.Parse(await list.Content.ReadAsStringAsync());
                var entry = (JObject)Assert.Single((JArray)logs["AuditList"]);
                Assert.Equal(1, (int)logs["TotalRecords"]);
                Assert.Equal("/auth-tokens", (string)entry["RequestUri"]);
                Assert.Equal("200", (string)entry["HttpResponseCode"]);

                var detail = await server.SendAsync(HttpMethod.Get, "audit-logs/" + (int)entry["AuditLogId"], authToken: authToken);
                Assert.Equal(HttpStatusCode.OK, detail.StatusCode);
                Assert.Equal("POST", (string)JObject.Parse(await detail.Content.ReadAsStringAsync())["HttpMethod"]);
            }
        }

        [Fact]
        public void The_list_is_searched_by_user_and_action_and_paged_with_the_count_of_all_matches()
        {
            var audit = new AuditLogTransaction();
            foreach (var action in new[] { "AddUser", "AddUser", "DeleteUser" })
            {
                Assert.True(audit.AddAuditLog(new AuditLogDto { UserId = 1, UserName = "admin", ActionName = action, HttpMethod = "POST", RequestUri = "/panel-users" }).IsSuccess);
            }
            audit.AddAuditLog(new AuditLogDto { UserId = 2, ActionName = "AddUser" });

            var page = audit.GetAllAuditLogs(new AuditLogSearchDto { UserId = 1, ActionName = "adduser", CurrentPage = 2, PageSize = 1 });

            var entry = Assert.Single(page.AuditList);
            Assert.Equal(2, page.TotalRecords);
            Assert.Equal("AddUser", entry.ActionName);
            Assert.Equal(1, entry.UserId);
            Assert.Null(audit.GetAuditLogDetail(entry.AuditLogId + 1000));
        }

        private static void Sql(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
