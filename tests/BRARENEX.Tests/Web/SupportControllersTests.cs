using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Tickets;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's support pages through their service clients to a listener standing in for the
    /// back end: a new ticket opened and shown, a logged mail resent, a message sent and a reply
    /// refused.
    /// </summary>
    public class SupportControllersTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        /// <summary>
        /// Runs the action while the listener answers its one call with answer, and gives the
        /// call's method, path and body.
        /// </summary>
        private static T Call<T>(Func<T> action, string answer, out string method, out string path, out string body)
        {
            string m = null, p = null, b = null;
            T result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    m = context.Request.HttpMethod;
                    p = context.Request.Url.PathAndQuery;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        b = reader.ReadToEnd();
                    }
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });
                result = action();
                Assert.True(server.Wait(10000));
            }
            method = m;
            path = p;
            body = b;
            return result;
        }

        [Fact]
        public void A_new_ticket_is_posted_to_the_tickets_route_and_its_thread_is_shown()
        {
            var result = Call(() => new TicketController().SendNewTicket(new TicketModel { Subject = "Disk full", Details = "My disk is full", Category = "General" }),
                "{\"TicketId\":41,\"Subject\":\"Disk full\"}", out var method, out var path, out var body);

            Assert.Equal("POST", method);
            Assert.Equal("/tickets", path);
            Assert.Equal("Disk full", (string)JObject.Parse(body)["Subject"]);
            var redirect = Assert.IsType<RedirectToRouteResult>(result);
            Assert.Equal("ShowTicketDetails", redirect.RouteValues["action"]);
            Assert.Equal(41, redirect.RouteValues["ticketId"]);
        }

        [Fact]
        public void A_ticket_the_back_end_refuses_stays_on_its_form_with_the_refusal()
        {
            var result = Call(() => new TicketController().SendNewTicket(new TicketModel { Subject = "Disk full", Details = "x" }),
                "{\"TicketId\":0,\"ErrorDesc\":\"The category does not exist.\"}", out _, out _, out _);

            var view = Assert.IsType<ViewResult>(result);
            Assert.Equal("NewTicket", view.ViewName);
            Assert.Contains("The category does not exist.", view.ViewData.ModelState[""].Errors[0].ErrorMessage);
        }

        [Fact]
        public void A_logged_mail_is_resent_through_its_resend_route_and_one_not_sent_again_gives_the_reason()
        {
            var result = Call(() => new EmailsController().ResendEmail(7), "{\"StatusCode\":\"Success\"}", out var method, out var path, out _);

            Assert.Equal("PUT", method);
            Assert.Equal("/panel-email-conf/emails/7/resend", path);
            Assert.True(Assert.IsType<StatusModel>(result.Data).IsSuccess);

            var refused = Call(() => new EmailsController().ResendEmail(7), "{\"StatusCode\":\"NotSent\",\"ErrorDesc\":\"No mail delivery settings.\"}", out _, out _, out _);
            var status = Assert.IsType<StatusModel>(refused.Data);
            Assert.False(status.IsSuccess);
            Assert.Equal("No mail delivery settings.", status.ErrorDesc);
        }

        [Fact]
        public void A_message_sent_reads_as_done_and_a_refused_reply_gives_the_back_ends_reason()
        {
            var sent = Call(() => new MessageCenterController().SendNewMessage(new BRARENEX.Web.Models.MessageCenter.NewMessageModel { MessageSubject = "Maintenance", MessageDetails = "Tonight", ToUserId = 50 }),
                "{\"MessageId\":3}", out var method, out var path, out _);
            Assert.Equal("POST", method);
            Assert.Equal("/message-center", path);
            Assert.True((bool)JObject.FromObject(Assert.IsType<JsonResult>(sent).Data)["Status"]);

            var refused = Call(() => new MessageCenterController().SendMessageReply(new BRARENEX.Web.Models.MessageCenter.MessageReplyModel { MessageId = 3, ReplyDetails = "Thanks" }),
                "{\"ErrorCode\":\"NotFound\",\"ErrorDesc\":\"The message 3 was not found.\"}", out _, out path, out _);
            Assert.Equal("/message-center/3/message-replies", path);
            var answer = JObject.FromObject(Assert.IsType<JsonResult>(refused).Data);
            Assert.False((bool)answer["Status"]);
            Assert.Equal("The message 3 was not found.", (string)answer["StatusMessage"]);
        }
    }
}
