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
    /// The message center and the notifications through the back end's routes against
    /// PostgreSQL.
    /// </summary>
    public class MessageCenterTests : IDisposable
    {
        public MessageCenterTests()
        {
            SupportApi.AddCustomers();
        }

        public void Dispose()
        {
            SupportApi.Sql(@"DELETE FROM ""messagereply""; DELETE FROM ""messageuser""; DELETE FROM ""message""; DELETE FROM ""notification""");
            SupportApi.RemoveCustomers();
        }

        [Fact]
        public async Task A_message_sent_to_a_customer_is_received_read_and_answered_and_only_its_users_delete_it()
        {
            using (var server = SupportApi.CreateServer())
            {
                var sent = await server.Send(HttpMethod.Post, "message-center", SupportApi.Admin, new JObject
                {
                    ["MessageSubject"] = "Maintenance", ["MessageDetails"] = "Sunday 2 am", ["AllowReply"] = true,
                    ["SelectedUsersList"] = new JArray(SupportApi.CustomerId)
                });
                var messageId = (int)sent["MessageId"];

                var received = await server.Send(HttpMethod.Get, "message-center/received-messages", SupportApi.Customer);
                var message = Assert.Single(received["Messages"]);
                Assert.Equal("Maintenance", (string)message["MessageSubject"]);
                Assert.Equal("admin", (string)message["UserName"]);
                Assert.Equal("customer", (string)(await server.Send(HttpMethod.Get, "message-center/sent-messages", SupportApi.Admin))["Messages"][0]["SendToUsers"]);
                Assert.False((bool)message["MessageStatus"]);
                Assert.Empty((await server.Send(HttpMethod.Get, "message-center/received-messages", SupportApi.Stranger))["Messages"]);

                await server.Send(HttpMethod.Put, "message-center/" + messageId, SupportApi.Customer, new JObject { ["MessageStatus"] = true });
                Assert.True((bool)(await server.Send(HttpMethod.Get, "message-center/received-messages", SupportApi.Customer))["Messages"][0]["MessageStatus"]);

                await server.Send(HttpMethod.Post, "message-center/" + messageId + "/message-replies", SupportApi.Customer,
                    new JObject { ["MessageId"] = messageId, ["ReplyDetails"] = "Fine with us" });
                var thread = await server.Send(HttpMethod.Get, "message-center/" + messageId + "/message-replies", SupportApi.Admin);
                var reply = Assert.Single(thread["MessageReplies"]);
                Assert.Equal(SupportApi.CustomerId, (int)reply["FromUserId"]);
                Assert.Equal(1, (int)reply["ToUserId"]);

                var refused = await server.Send(HttpMethod.Delete, "message-center/" + messageId, SupportApi.Stranger);
                Assert.Equal("NotFound", (string)refused["ErrorCode"]);
                await server.Send(HttpMethod.Delete, "message-center/" + messageId, SupportApi.Admin);
                Assert.Empty((await server.Send(HttpMethod.Get, "message-center/sent-messages", SupportApi.Admin))["Messages"]);
                Assert.Empty((await server.Send(HttpMethod.Get, "message-center/received-messages", SupportApi.Customer))["Messages"]);
            }
        }

        [Fact]
        public async Task A_users_notifications_are_listed_marked_read_and_deleted()
        {
            SupportApi.Sql(@"INSERT INTO ""notification"" (""userid"", ""notificationtype"", ""title"", ""dateadded"") VALUES
                             (9301, 'Quota', 'Disk almost full', now()), (9301, 'Billing', 'Invoice due', now()), (9302, 'Quota', 'Not yours', now())");
            using (var server = SupportApi.CreateServer())
            {
                var listed = await server.Send(HttpMethod.Get, "notifications", SupportApi.Customer);
                Assert.Equal(2, (int)listed["TotalRecords"]);
                Assert.All(listed["Notifications"], n => Assert.False((bool)n["IsRead"]));

                await server.Send(HttpMethod.Put, "notifications", SupportApi.Customer);
                listed = await server.Send(HttpMethod.Get, "notifications", SupportApi.Customer);
                Assert.All(listed["Notifications"], n => Assert.True((bool)n["IsRead"]));
                Assert.False((bool)(await server.Send(HttpMethod.Get, "notifications", SupportApi.Stranger))["Notifications"][0]["IsRead"]);

                await server.Send(HttpMethod.Delete, "notifications/" + (int)listed["Notifications"][0]["NotificationId"], SupportApi.Customer);
                Assert.Equal(1, (int)(await server.Send(HttpMethod.Get, "notifications", SupportApi.Customer))["TotalRecords"]);
            }
        }
    }
}
