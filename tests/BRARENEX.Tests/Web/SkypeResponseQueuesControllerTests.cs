using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's response queues of a Skype organization, through SkypeResponseQueuesServiceClient to a listener
    /// standing in for the back end.
    /// </summary>
    public class SkypeResponseQueuesControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_organizations_queues_are_listed_an_add_refused_shows_the_reason_and_a_queue_is_edited_and_deleted()
        {
            var answers = new Dictionary<string, (int, string)>
            {
                ["GET /skype/queues"] = (200, "{\"SkypeQueues\":[{\"ResponseQueueId\":3,\"ResponseQueueName\":\"helpdesk\",\"OrganizationId\":7},{\"ResponseQueueId\":4,\"ResponseQueueName\":\"sales\",\"OrganizationId\":8}],\"TotalRecords\":2}"),
                ["POST /skype/queues"] = (403, "{\"Error\":{\"Status\":403,\"Code\":\"LicenseRefused\",\"Message\":\"It can not be created.\",\"Fields\":\"TAG\"}}"),
                ["PUT /skype/queues/3/properties"] = (200, "{\"Status\":\"Success\"}"),
                ["DELETE /skype/queues/3"] = (200, "{\"Status\":\"Success\"}")
            };
            var requests = new List<string>();
            JObject renamed = null;
            PartialViewResult listed;
            JsonResult refused, edited, deleted;
            HttpContextBase refusedContext = Context("0");
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (var i = 0; i < 7; i++)
                    {
                        var context = listener.GetContext();
                        var request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                        requests.Add(request);
                        if (request.StartsWith("PUT"))
                            renamed = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
                        var answer = answers[request];
                        var body = Encoding.UTF8.GetBytes(answer.Item2);
                        context.Response.StatusCode = answer.Item1;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                listed = Controller(Context("0")).ListSkypeResponseQueues(new SkypeQueueSearchModel { OrganizationId = 7 });
                refused = (JsonResult)Controller(refusedContext).AddResponseQueue(new SkypeQueueModel { IsAddMode = true, OrganizationId = 7, ResponseQueueName = "helpdesk", Description = "First line" });
                edited = (JsonResult)Controller(Context("3")).AddResponseQueue(new SkypeQueueModel { IsAddMode = true, OrganizationId = 7, ResponseQueueName = "support", Description = "First line" });
                deleted = (JsonResult)Controller(Context("0")).DeleteSkypeQueue(3);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /skype/queues", "GET /skype/queues", "POST /skype/queues", "GET /skype/queues", "PUT /skype/queues/3/properties", "GET /skype/queues", "DELETE /skype/queues/3" }, requests);
            var rows = Assert.IsType<JQueryDataTableResult<SkypeQueueModel>>(listed.Model).aaData;
            Assert.Equal("helpdesk", Assert.Single(rows).ResponseQueueName);
            Assert.Equal(400, refusedContext.Response.StatusCode);
            Assert.Equal("It can not be created. (TAG: LicenseRefused)", refused.Data);
            Assert.Equal("support", (string)renamed["ResponseQueueName"]);
            Assert.Equal(20, (int)renamed["AgentAlertTime"]);
            Assert.True((bool)JObject.FromObject(edited.Data)["success"]);
            Assert.Equal("success", deleted.Data);
        }

        [Fact]
        public void A_queue_is_deleted_by_a_post_and_a_plain_GET_to_the_delete_finds_no_action()
        {
            Assert.NotNull(ServedAction.For(typeof(SkypeResponseQueuesController), "DeleteSkypeQueue", "POST"));
            Assert.Null(ServedAction.For(typeof(SkypeResponseQueuesController), "DeleteSkypeQueue", "GET"));
        }

        [Fact]
        public void A_partner_sees_the_members_of_its_own_organizations_group_and_not_of_another_owners()
        {
            var answers = new Dictionary<string, string>
            {
                ["/skype/response-groups/5"] = "{\"ResponseGroupId\":5,\"OrganizationId\":7}",
                ["/organizations/7"] = "{\"OrganizationId\":7,\"OwnerId\":30}",
                ["/skype/response-groups/6"] = "{\"ResponseGroupId\":6,\"OrganizationId\":8}",
                ["/organizations/8"] = "{\"OrganizationId\":8,\"OwnerId\":26}",
                ["/skype/users"] = "{\"result\":[{\"SkypeUserId\":4,\"DisplayName\":\"Jane\",\"SIPAddress\":\"jane@fabrikam.example\",\"EnterpriseVoiceEnabled\":true}]}"
            };
            ViewResult other, own;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    try
                    {
                        while (true)
                        {
                            var context = listener.GetContext();
                            var body = Encoding.UTF8.GetBytes(answers[context.Request.Url.AbsolutePath]);
                            context.Response.ContentType = "application/json";
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                    }
                    catch (System.Exception)
                    {
                        // the listener stopped
                    }
                });

                // the partner 26 signed in (its request with no cookies)
                HttpContextBase Partner()
                {
                    var http = Mock.Get(Context("0"));
                    var session = new Mock<HttpSessionStateBase>();
                    session.SetupGet(s => s["LoginedUserId"]).Returns(26);
                    session.SetupGet(s => s["UserRole"]).Returns("Reseller");
                    http.SetupGet(h => h.Session).Returns(session.Object);
                    return http.Object;
                }

                other = (ViewResult)Controller(Partner()).ListResponseGroups(new UserMailboxRecipientsModel { ResponseGroupId = 5, IsUserTab = 1 });
                own = (ViewResult)Controller(Partner()).ListResponseGroups(new UserMailboxRecipientsModel { ResponseGroupId = 6, IsUserTab = 1 });
                listener.Stop();
                Assert.True(server.Wait(10000));
            }

            Assert.Empty(Assert.IsType<MailboxRecipientsGrid>(other.Model).aaData);
            Assert.Equal("jane@fabrikam.example", Assert.Single(Assert.IsType<MailboxRecipientsGrid>(own.Model).aaData).EmailAddress);
        }

        /// <summary>
        /// A request whose form names the queue changed (CallActionId), with no cookies and an empty session.
        /// </summary>
        private static HttpContextBase Context(string callActionId)
        {
            var http = new Mock<HttpContextBase> { DefaultValue = DefaultValue.Mock };
            var request = new Mock<HttpRequestBase>();
            request.SetupGet(r => r.Form).Returns(new NameValueCollection { ["CallActionId"] = callActionId });
            request.SetupGet(r => r.Cookies).Returns(new HttpCookieCollection());
            var response = new Mock<HttpResponseBase>();
            response.SetupProperty(r => r.StatusCode, 200);
            response.SetupProperty(r => r.StatusDescription);
            http.SetupGet(h => h.Request).Returns(request.Object);
            http.SetupGet(h => h.Response).Returns(response.Object);
            http.SetupGet(h => h.Session).Returns(new Mock<HttpSessionStateBase>().Object);
            return http.Object;
        }

        private static SkypeResponseQueuesController Controller(HttpContextBase http)
        {
            var controller = new SkypeResponseQueuesController();
            controller.ControllerContext = new ControllerContext(new RequestContext(http, new RouteData()), controller);
            return controller;
        }
    }
}
