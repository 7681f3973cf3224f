using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Stubs.TicketService;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Trouble tickets through the back end's routes, kept at the ticket service (its stand-in): a customer of the host
    /// opens a ticket with an attachment, the host replies, both read the thread, the customer
    /// closes it; another customer sees none of it.
    /// </summary>
    public class TicketsControllerTests : IDisposable
    {
        private readonly TicketServiceStandIn _ticketService = new TicketServiceStandIn("http://127.0.0.1:18596/");

        public TicketsControllerTests()
        {
            SupportApi.AddCustomers();
            _ticketService.Start();
        }

        public void Dispose()
        {
            _ticketService.Stop();
            SupportApi.RemoveCustomers();
        }

        [Fact]
        public async Task A_ticket_is_opened_answered_read_and_closed_by_its_two_users_only()
        {
            using (var server = SupportApi.CreateServer())
            {
                // an empty subject is refused with the model's message
                var refused = await server.Send(HttpMethod.Post, "tickets", SupportApi.Customer,
                    new JObject { ["Details"] = "The site is down", ["Category"] = "Technical" }, HttpStatusCode.BadRequest);
                Assert.Contains("Subject", refused.ToString());

                var ticket = await server.Send(HttpMethod.Post, "tickets", SupportApi.Customer,
                    new JObject { ["Subject"] = "Site down", ["Details"] = "The site is down", ["Category"] = "Technical", ["Priority"] = "High" });
                var ticketId = (int)ticket["TicketId"];
                Assert.Equal(1, (int)ticket["ToUserId"]);
                Assert.Equal("Open", (string)ticket["TicketStatus"]);

                await server.Send(HttpMethod.Post, "tickets/" + ticketId + "/attachments", SupportApi.Customer, new JObject
                {
                    ["TicketId"] = ticketId,
                    ["Attachments"] = new JArray(new JObject { ["FileName"] = "error.log", ["FileType"] = "text/plain", ["FileData"] = Convert.ToBase64String(Encoding.UTF8.GetBytes("500 at /")) })
                });

                // the host sees it among its clients' tickets and replies
                var clientTickets = await server.Send(HttpMethod.Get, "tickets?Flag=ClientTickets", SupportApi.Admin);
                Assert.Contains(clientTickets["Tickets"], t => (int)t["TicketId"] == ticketId);
                await server.Send(HttpMethod.Post, "tickets/" + ticketId + "/replies", SupportApi.Admin, new JObject { ["TicketId"] = ticketId, ["Details"] = "We restarted it." });

                var thread = await server.Send(HttpMethod.Get, "tickets/" + ticketId + "/replies", SupportApi.Customer);
                var reply = Assert.Single(thread["TicketResponses"]);
                Assert.Equal("We restarted it.", (string)reply["Details"]);
                Assert.Equal(1, (int)reply["ResponderId"]);

                var attachments = await server.Send(HttpMethod.Get, "tickets/" + ticketId + "/attachments", SupportApi.Admin);
                var attachmentId = (int)Assert.Single(attachments["Attachments"])["AttachmentId"];
                var file = await server.Send(HttpMethod.Get, "tickets/" + ticketId + "/attachments/" + attachmentId, SupportApi.Customer);
                Assert.Equal("500 at /", Encoding.UTF8.GetString(Convert.FromBase64String((string)file["FileData"])));

                // another customer of the host reads and writes none of it
                await server.Send(HttpMethod.Get, "tickets/" + ticketId, SupportApi.Stranger, expected: HttpStatusCode.Forbidden);
                await server.Send(HttpMethod.Get, "tickets/" + ticketId + "/attachments/" + attachmentId, SupportApi.Stranger, expected: HttpStatusCode.Forbidden);
                await server.Send(HttpMethod.Post, "tickets/" + ticketId + "/replies", SupportApi.Stranger, new JObject { ["Details"] = "me too" }, HttpStatusCode.Forbidden);
                Assert.Empty((await server.Send(HttpMethod.Get, "tickets", SupportApi.Stranger))["Tickets"]);

                var closed = await server.Send(HttpMethod.Put, "tickets/" + ticketId, SupportApi.Customer, new JObject { ["TicketId"] = ticketId, ["TicketStatus"] = "Closed" });
                Assert.Equal("Closed", (string)closed["TicketStatus"]);
                var summary = await server.Send(HttpMethod.Get, "tickets/summary", SupportApi.Customer);
                Assert.Equal(1, (int)summary["ClosedTickets"]);
                Assert.Equal(0, (int)summary["OpenTickets"]);
            }
        }
    }
}
