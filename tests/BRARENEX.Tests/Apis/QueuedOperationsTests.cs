using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The queued-operations routes through the in-memory server to PostgreSQL: an operation
    /// another job queued is listed, started, confirmed by its hash or cancelled.
    /// </summary>
    public class QueuedOperationsTests : IDisposable
    {
        public QueuedOperationsTests()
        {
            SupportApi.AddCustomers();
            SupportApi.Sql(@"INSERT INTO ""queuedoperation"" (""queuedby"", ""sourceid"", ""sourcename"", ""operationname"", ""operationstatus"", ""addedby"") VALUES
                (1, 9301, 'test-user', 'test-delete-user', 'Queued', 9301), (1, 9302, 'test-user', 'test-delete-other', 'Queued', 9302)");
        }

        public void Dispose()
        {
            SupportApi.Sql(@"DELETE FROM ""queuedoperation"" WHERE ""operationname"" LIKE 'test-%'");
            SupportApi.RemoveCustomers();
        }

        private static async Task<JToken> Operation(ApiServer server, string name)
        {
            var listed = await server.Send(HttpMethod.Get, "queued-operations?PageSize=100", SupportApi.Admin);
            return listed["QueuedOperations"].Single(o => (string)o["OperationName"] == name);
        }

        [Fact]
        public async Task A_queued_operation_is_listed_started_and_confirmed_by_its_hash()
        {
            using (var server = SupportApi.CreateServer())
            {
                var id = (int)(await Operation(server, "test-delete-user"))["QueuedOperationId"];
                var started = await server.Send(HttpMethod.Put, "queued-operations/" + id + "/start", SupportApi.Admin);
                Assert.Equal(id, (int)started["QueuedOperationId"]);

                var operation = await Operation(server, "test-delete-user");
                Assert.Equal("Started", (string)operation["OperationStatus"]);
                await server.Send(HttpMethod.Put, "queued-operations/" + (string)operation["ConfirmationHash"] + "/confirm", SupportApi.Admin, new JObject());
                Assert.Equal("Confirmed", (string)(await server.Send(HttpMethod.Get, "queued-operations/" + id, SupportApi.Admin))["OperationStatus"]);
                await server.Send(HttpMethod.Put, "queued-operations/" + (string)operation["ConfirmationHash"] + "/confirm", SupportApi.Admin, new JObject(), expected: HttpStatusCode.BadRequest);

                // a confirmed operation can be neither started again nor cancelled
                Assert.Equal(0, (int)(await server.Send(HttpMethod.Put, "queued-operations/" + id + "/start", SupportApi.Admin))["QueuedOperationId"]);
                Assert.Equal(0, (int)(await server.Send(HttpMethod.Put, "queued-operations/" + id + "/cancel", SupportApi.Admin))["QueuedOperationId"]);
            }
        }

        [Fact]
        public async Task A_customer_without_a_user_filter_lists_only_its_own_operations()
        {
            using (var server = SupportApi.CreateServer())
            {
                var listed = await server.Send(HttpMethod.Get, "queued-operations?PageSize=100", SupportApi.Customer);
                Assert.Equal(new[] { "test-delete-user" }, listed["QueuedOperations"].Select(o => (string)o["OperationName"]).Where(n => n.StartsWith("test-")).ToArray());
            }
        }

        [Fact]
        public async Task A_cancelled_operation_is_not_started_and_another_owners_user_may_not_cancel()
        {
            using (var server = SupportApi.CreateServer())
            {
                var id = (int)(await Operation(server, "test-delete-other"))["QueuedOperationId"];
                var refused = await server.Send(HttpMethod.Put, "queued-operations/" + id + "/cancel", SupportApi.Customer, expected: (HttpStatusCode)421);
                Assert.Equal(421, (int)refused["Code"]);

                Assert.Equal(id, (int)(await server.Send(HttpMethod.Put, "queued-operations/" + id + "/cancel", SupportApi.Admin))["QueuedOperationId"]);
                Assert.Equal(0, (int)(await server.Send(HttpMethod.Put, "queued-operations/" + id + "/start", SupportApi.Admin))["QueuedOperationId"]);
                Assert.Equal("Cancelled", (string)(await Operation(server, "test-delete-other"))["OperationStatus"]);
            }
        }

        [Fact]
        public async Task With_the_real_rights_a_customer_reads_its_own_operation_and_not_another_customers()
        {
            // the tokens as SupportApi's; the users and the rights over them as the back end has them
            var tokens = new Mock<ITokenTransaction>();
            tokens.Setup(t => t.ValidateToken("admin-token", It.IsAny<string>())).Returns(SupportApi.User(1));
            tokens.Setup(t => t.ValidateToken("customer-token", It.IsAny<string>())).Returns(SupportApi.User(SupportApi.CustomerId));
            using (var server = new ApiServer(builder =>
            {
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
            }))
            {
                var own = (int)(await Operation(server, "test-delete-user"))["QueuedOperationId"];
                var other = (int)(await Operation(server, "test-delete-other"))["QueuedOperationId"];

                Assert.Equal("test-delete-user", (string)(await server.Send(HttpMethod.Get, "queued-operations/" + own, SupportApi.Customer))["OperationName"]);
                await server.Send(HttpMethod.Get, "queued-operations/" + other, SupportApi.Customer, expected: (HttpStatusCode)421);
                await server.Send(HttpMethod.Get, "queued-operations?ApiUserId=" + SupportApi.StrangerId, SupportApi.Customer, expected: (HttpStatusCode)421);
            }
        }
    }
}
