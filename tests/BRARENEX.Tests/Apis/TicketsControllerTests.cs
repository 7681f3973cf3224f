using System;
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
    /// Trouble tickets through the back end's routes against PostgreSQL: a customer of the host
    /// opens a ticket with an attachment, the host replies, both read the thread, the customer
    /// closes it; another customer sees none of it.
    /// </summary>
    public class TicketsControllerTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";
        private const int CustomerId = 9301;
        private const int StrangerId = 9302;

        public TicketsControllerTests()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""emailaddress"", ""roleid"") VALUES
                  (9301, 1, 'customer', 'customer@example.test', 3), (9302, 1, 'stranger', 'stranger@example.test', 3)");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""ticketattachment""; DELETE FROM ""ticketresponse""; DELETE FROM ""troubletickets"";
                  DELETE FROM ""user"" WHERE ""userid"" IN (9301, 9302)");
        }

        private static ApiServer CreateServer()
        {
            var tokens = new Mock<ITokenTransaction>();
            tokens.Setup(t => t.ValidateToken("admin-token", It.IsAny<string>())).Returns(new UserDto { UserId = 1, UserName = "admin", IsSubadmin = false });
            tokens.Setup(t => t.ValidateToken("customer-token", It.IsAny<string>())).Returns(new UserDto { UserId = CustomerId, UserName = "customer", OwnerId = 1, IsSubadmin = false });
            tokens.Setup(t => t.ValidateToken("stranger-token", It.IsAny<string>())).Returns(new UserDto { UserId = StrangerId, UserName = "stranger", OwnerId = 1, IsSubadmin = false });
            var permissions = new Mock<IUserPermissionsTransaction>();
            permissions.Setup(p => p.ValidateUserRolePermissions(It.IsAny<int>(), "Tickets", It.IsAny<HttpMethod>())).Returns(true);
            return new ApiServer(builder =>
            {
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(new Mock<IUserTransaction>().Object).As<IUserTransaction>();
                builder.RegisterInstance(permissions.Object).As<IUserPermissionsTransaction>();
                builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
            });
        }

        private static async Task<JToken> Send(ApiServer server, HttpMethod method, string path, string token, JObject body = null, HttpStatusCode expected = HttpStatusCode.OK)
        {
            var content = body == null ? null : new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            var response = await server.SendAsync(method, path, content, token);
            var text = await response.Content.ReadAsStringAsync();
            Assert.True(expected == response.StatusCode, response.StatusCode + ": " + text);
            return string.IsNullOrEmpty(text) ? null : JToken.Parse(text);
        }

        [Fact]
        public async Task A_ticket_is_opened_answered_read_and_closed_by_its_two_users_only()
        {
            using (var server = CreateServer())
            {
                // an empty subject is refused with the model's message
                var refused = await Send(server, HttpMethod.Post, "tickets", "customer:customer-token",
                    new JObject { ["Details"] = "The site is down", ["Category"] = "Technical" }, HttpStatusCode.BadRequest);
                Assert.Contains("Subject", refused.ToString());

                var ticket = await Send(server, HttpMethod.Post, "tickets", "customer:customer-token",
                    new JObject { ["Subject"] = "Site down", ["Details"] = "The site is down", ["Category"] = "Technical", ["Priority"] = "High" });
                var ticketId = (int)ticket["TicketId"];
                Assert.Equal(1, (int)ticket["ToUserId"]);
                Assert.Equal("Open", (string)ticket["TicketStatus"]);

                await Send(server, HttpMethod.Post, "tickets/" + ticketId + "/attachments", "customer:customer-token", new JObject
                {
                    ["TicketId"] = ticketId,
                    ["Attachments"] = new JArray(new JObject { ["FileName"] = "error.log", ["FileType"] = "text/plain", ["FileData"] = Convert.ToBase64String(Encoding.UTF8.GetBytes("500 at /")) })
                });

                // the host sees it among its clients' tickets and replies
                var clientTickets = await Send(server, HttpMethod.Get, "tickets?Flag=ClientTickets", "admin:admin-token");
                Assert.Contains(clientTickets["Tickets"], t => (int)t["TicketId"] == ticketId);
                await Send(server, HttpMethod.Post, "tickets/" + ticketId + "/replies", "admin:admin-token", new JObject { ["TicketId"] = ticketId, ["Details"] = "We restarted it." });

                var thread = await Send(server, HttpMethod.Get, "tickets/" + ticketId + "/replies", "customer:customer-token");
                var reply = Assert.Single(thread["TicketResponses"]);
                Assert.Equal("We restarted it.", (string)reply["Details"]);
                Assert.Equal(1, (int)reply["ResponderId"]);

                var attachments = await Send(server, HttpMethod.Get, "tickets/" + ticketId + "/attachments", "admin:admin-token");
                var attachmentId = (int)Assert.Single(attachments["Attachments"])["AttachmentId"];
                var file = await Send(server, HttpMethod.Get, "tickets/" + ticketId + "/attachments/" + attachmentId, "customer:customer-token");
                Assert.Equal("500 at /", Encoding.UTF8.GetString(Convert.FromBase64String((string)file["FileData"])));

                // another customer of the host reads and writes none of it
                await Send(server, HttpMethod.Get, "tickets/" + ticketId, "stranger:stranger-token", expected: HttpStatusCode.Forbidden);
                await Send(server, HttpMethod.Get, "tickets/" + ticketId + "/attachments/" + attachmentId, "stranger:stranger-token", expected: HttpStatusCode.Forbidden);
                await Send(server, HttpMethod.Post, "tickets/" + ticketId + "/replies", "stranger:stranger-token", new JObject { ["Details"] = "me too" }, HttpStatusCode.Forbidden);
                Assert.Empty((await Send(server, HttpMethod.Get, "tickets", "stranger:stranger-token"))["Tickets"]);

                var closed = await Send(server, HttpMethod.Put, "tickets/" + ticketId, "customer:customer-token", new JObject { ["TicketId"] = ticketId, ["TicketStatus"] = "Closed" });
                Assert.Equal("Closed", (string)closed["TicketStatus"]);
                var summary = await Send(server, HttpMethod.Get, "tickets/summary", "customer:customer-token");
                Assert.Equal(1, (int)summary["ClosedTickets"]);
                Assert.Equal(0, (int)summary["OpenTickets"]);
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
