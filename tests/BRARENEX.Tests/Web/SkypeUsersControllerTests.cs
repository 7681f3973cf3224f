using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Skype;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Skype users through SkypeUsersController and its service client to a listener standing in for the
    /// back end's skype/users and skype/sip-domains routes.
    /// </summary>
    public class SkypeUsersControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void Users_are_listed_a_profile_is_saved_and_a_user_disabled_and_deleted()
        {
            SkypeUserListModel listed = null;
            var (requests, bodies) = Serve(new Dictionary<string, (int, string)>
            {
                ["GET /skype/users"] = (200, "{\"currentPage\":1,\"totalPages\":1,\"totalCount\":1,\"itemsOnPage\":1,\"result\":[{\"SkypeUserId\":4,\"UserPrincipalName\":\"bob@fabrikam.example\",\"IsActive\":true}]}"),
                ["PUT /skype/users/4/general-profile"] = (200, "{\"result\":{\"SkypeUserId\":4}}"),
                ["PUT /skype/users/4/status"] = (200, "{\"result\":{\"SkypeUserId\":4}}"),
                ["DELETE /skype/users/4"] = (200, "{\"skypeUserId\":4}")
            }, 4, () =>
            {
                listed = (SkypeUserListModel)Controller().ListSkypeUsers(new SkypeUserSearchModel { OrganizationId = 9 }).Model;
                Assert.True(Answer(Controller().UpdateGeneralProfile(new SkypeGeneralProfileModel { SkypeUserId = 4, DisplayName = "Bob Jones", AccountLocation = "Berlin" }))["Success"].Value<bool>());
                Assert.True(Answer(Controller().EnDisableSkypeUser(4, true))["Success"].Value<bool>());
                Assert.True(Answer(Controller().DeleteSkypeUser(4))["Success"].Value<bool>());
            });

            Assert.Equal(new[] { "GET /skype/users", "PUT /skype/users/4/general-profile", "PUT /skype/users/4/status", "DELETE /skype/users/4" }, requests);
            Assert.Equal(1, listed.TotalRecords);
            Assert.True(Assert.Single(listed.SkypeUsers).IsActive);
            Assert.Equal("9", (string)bodies[0]["OrganizationId"]);
            Assert.Equal("Bob Jones", (string)bodies[1]["DisplayName"]);
            Assert.Equal("Berlin", (string)bodies[1]["AccountLocation"]);
            Assert.False((bool)bodies[2]["UserEnabled"]);
        }

        [Fact]
        public void A_refused_enable_shows_the_back_ends_reason_and_an_unknown_user_is_not_found()
        {
            var (requests, bodies) = Serve(new Dictionary<string, (int, string)>
            {
                ["GET /skype/sip-domains"] = (200, "{\"SipDomains\":[{\"SIPDomainId\":2,\"SIPDomainName\":\"fabrikam.example\",\"ServerId\":7}],\"TotalRecords\":1}"),
                ["POST /skype/users"] = (417, "{\"Messages\":[\"The licence refuses the user.\"]}"),
                ["PUT /skype/users/5/status"] = (404, "{\"error\":{\"message\":\"Invalid User ID\"}}")
            }, 3, () =>
            {
                var added = Answer(Controller().AddSkypeUser(new SkypeUserModel { OrganizationId = 9, SIPDomainId = 2, SkypeUserName = "ann", DisplayName = "Ann Lee" }));
                Assert.False(added["Success"].Value<bool>());
                Assert.Equal("The licence refuses the user.", (string)Assert.Single(added["ErrorMessages"]));
                Assert.Equal("Not Found.", (string)Answer(Controller().EnDisableSkypeUser(5, false))["Message"]);
            });

            Assert.Equal(new[] { "GET /skype/sip-domains", "POST /skype/users", "PUT /skype/users/5/status" }, requests);
            // the user goes to the server of its SIP domain, named as the route names them
            Assert.Equal(2, (int)bodies[1]["SipDomainId"]);
            Assert.Equal(7, (int)bodies[1]["ServerId"]);
        }

        private static JObject Answer(ActionResult result)
        {
            return JObject.FromObject(((JsonResult)result).Data);
        }

        /// <summary>
        /// Answers count requests by method and path while act runs; the requests and their JSON bodies (a GET's
        /// query values).
        /// </summary>
        private static (List<string>, List<JObject>) Serve(Dictionary<string, (int, string)> answers, int count, System.Action act)
        {
            var requests = new List<string>();
            var bodies = new List<JObject>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (var i = 0; i < count; i++)
                    {
                        var context = listener.GetContext();
                        var request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                        requests.Add(request);
                        var text = new StreamReader(context.Request.InputStream).ReadToEnd();
                        bodies.Add(text.StartsWith("{") ? JObject.Parse(text) : JObject.FromObject(new { OrganizationId = context.Request.QueryString["OrganizationId"] }));
                        var answer = answers[request];
                        var body = Encoding.UTF8.GetBytes(answer.Item2);
                        context.Response.StatusCode = answer.Item1;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                act();
                Assert.True(server.Wait(10000));
            }
            return (requests, bodies);
        }

        /// <summary>
        /// The controller on a request with no cookies and an empty session.
        /// </summary>
        private static SkypeUsersController Controller()
        {
            var http = new Mock<HttpContextBase> { DefaultValue = DefaultValue.Mock };
            var request = new Mock<HttpRequestBase>();
            request.SetupGet(r => r.Cookies).Returns(new HttpCookieCollection());
            http.SetupGet(h => h.Request).Returns(request.Object);
            http.SetupGet(h => h.Session).Returns(new Mock<HttpSessionStateBase>().Object);
            var controller = new SkypeUsersController();
            controller.ControllerContext = new ControllerContext(new RequestContext(http.Object, new RouteData()), controller);
            return controller;
        }
    }
}
