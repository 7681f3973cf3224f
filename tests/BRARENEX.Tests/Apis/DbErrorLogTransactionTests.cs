using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Autofac;
using AutoMapper;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Transactions.Profiles;
using Moq;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The error log against PostgreSQL: an exception logged is listed and read back, and a soft
    /// delete hides it.
    /// </summary>
    public class DbErrorLogTransactionTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public DbErrorLogTransactionTests()
        {
            Sql(@"DELETE FROM ""errorlog""");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""errorlog""");
        }

        [Fact]
        public void A_logged_exception_is_listed_read_back_and_hidden_once_deleted()
        {
            var transaction = new DbErrorLogTransaction
            {
                Mapper = new MapperConfiguration(cfg => cfg.AddProfile<ErrorLogProfile>()).CreateMapper()
            };

            Exception thrown;
            try { throw new InvalidOperationException("boom", new ArgumentException("inner")); }
            catch (Exception ex) { thrown = ex; }

            Assert.Null(transaction.LogException(new ErrorLogDto
            {
                SourceName = "Tests", MethodName = "Log", UserId = 7, UserName = "admin", ExpceptionObj = thrown, InputParam = 42
            }));

            var list = transaction.GetAllErrorLogs(new ErrorLogSearchDto { ExceptionMsg = "boom", Status = false, CurrentPage = 1, PageSize = 10 });
            var logged = Assert.Single(list.ErrorLogs);
            Assert.Equal(1, list.TotalRecords);
            Assert.Equal("Tests", logged.SourceName);
            Assert.Equal(typeof(InvalidOperationException).FullName, logged.ExceptionType);

            var id = int.Parse(logged.ErrorLogId);
            var detail = transaction.GetErrorLogDetail(id);
            Assert.Equal("inner", detail.InnerExceptionMsg);
            Assert.Equal("42", detail.InputParams);
            Assert.Equal(7, detail.UserId);

            var status = transaction.DeleteExceptionLog(1, id);
            Assert.True(status.IsSuccess);
            Assert.Null(transaction.GetErrorLogDetail(id));
            Assert.Null(transaction.DeleteExceptionLog(1, id));
            Assert.Single(transaction.GetAllErrorLogs(new ErrorLogSearchDto { ExceptionMsg = "boom", Status = true, CurrentPage = 1, PageSize = 10 }).ErrorLogs);
        }

        [Fact]
        public void An_exception_logged_inside_a_failing_unit_of_work_stays_and_is_listed_without_a_page_size()
        {
            using (new BRARENEX.DAL.Core.UnitOfWorkScope())
            {
                // the operation's scope is left without a commit: its work rolls back, the entry stays
                Assert.Null(new DbErrorLogTransaction().LogException(new ErrorLogDto { SourceName = "Tests", ExpceptionObj = new InvalidOperationException("rolled back") }));
            }

            Assert.Equal("rolled back", Assert.Single(new DbErrorLogTransaction().GetAllErrorLogs(new ErrorLogSearchDto()).ErrorLogs).ExceptionMsg);
        }

        [Fact]
        public async Task A_routes_unhandled_exception_is_kept_in_the_error_log_that_the_error_logs_route_lists_and_details()
        {
            var tokens = new Mock<ITokenTransaction>();
            tokens.Setup(t => t.ValidateToken("valid-token", It.IsAny<string>())).Returns(new UserDto { UserId = 1, IsSubadmin = false });
            var permissions = new Mock<IUserPermissionsTransaction>();
            permissions.Setup(p => p.ValidateUserRolePermissions(1, It.IsAny<string>(), It.IsAny<HttpMethod>())).Returns(true);
            var settings = new Mock<ISettingsTransaction>();
            settings.Setup(t => t.GetTypeItems("TicketStatus")).Throws(new InvalidOperationException("route boom"));
            using (var server = new ApiServer(builder =>
            {
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(new Mock<IUserTransaction>().Object).As<IUserTransaction>();
                builder.RegisterInstance(permissions.Object).As<IUserPermissionsTransaction>();
                builder.RegisterInstance(settings.Object).As<ISettingsTransaction>();
            }))
            {
                Assert.Equal((HttpStatusCode)417, (await server.SendAsync(HttpMethod.Get, "system-entities/ticket-statuses", authToken: "admin:valid-token")).StatusCode);

                var list = await server.SendAsync(HttpMethod.Get, "error-logs?CurrentPage=1&PageSize=10", authToken: "admin:valid-token");
                Assert.Equal(HttpStatusCode.OK, list.StatusCode);
                var logs = JObject.Parse(await list.Content.ReadAsStringAsync());
                Assert.Equal(1, (int)logs["TotalRecords"]);
                var id = (string)logs["ErrorLogs"][0]["ErrorLogId"];

                var detail = JObject.Parse(await (await server.SendAsync(HttpMethod.Get, "error-logs/" + id, authToken: "admin:valid-token")).Content.ReadAsStringAsync());
                Assert.Equal("route boom", (string)detail["ExceptionMsg"]);
                Assert.Equal("Settings", (string)detail["SourceName"]);
                Assert.Equal("GetTicketStatus", (string)detail["MethodName"]);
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
