using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Skype organizations through SkypeOrganizationsController and its service client to a
    /// listener standing in for the back end's organizations, skype/users and skype/sip-domains routes.
    /// </summary>
    public class SkypeOrganizationsControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void Organizations_are_listed_Skype_is_enabled_with_its_user_and_SIP_domain_and_disabled()
        {
            var (requests, bodies) = Serve(new Dictionary<string, (int, string)>
            {
                ["GET /organizations/skype"] = (200, "{\"Organizations\":[{\"OrganizationId\":9,\"SystemName\":\"fabrikam\"}],\"TotalRecords\":1}"),
                ["POST /organizations/skype"] = (201, "{\"OrganizationId\":9,\"SystemName\":\"fabrikam\",\"IsSuccess\":true}"),
                ["POST /skype/users"] = (201, "{\"SkypeUserId\":4}"),
                ["POST /skype/sip-domains"] = (200, "{}"),
                ["DELETE /organizations/9/skype"] = (200, "{\"IsSuccess\":true}")
            }, 5, () =>
            {
                var listed = Controller().ListOrganizations(new SkypeOrganizationSearchModel { CurrentPage = 2 });
                Assert.Equal("fabrikam", Assert.Single(((SkypeOrganizationsModel)listed.Model).Organizations).SystemName);
                var organization = new SkypeOrganizationModel { SystemName = "fabrikam", ServerRoleId = 3, SIPDomain = "fabrikam.example", Users = new List<SkypeUserModel> { new SkypeUserModel { SkypeUserName = "jane" }, new SkypeUserModel() } };
                Controller().AddSkypeOrganization(new SkypeOrganizationModel { Organization = organization });
                Assert.Equal("active", organization.Status.ToLowerInvariant());
                var deleted = (DataModel)((JsonResult)Controller().DeleteOrganization(9)).Data;
                Assert.True(((SkypeUsersErrorModel)deleted.Data).IsSuccess);
            });

            Assert.Equal(new[] { "GET /organizations/skype", "POST /organizations/skype", "POST /skype/users", "POST /skype/sip-domains", "DELETE /organizations/9/skype" }, requests);
            Assert.Equal("2", (string)bodies[0]["CurrentPage"]);
            Assert.Equal("fabrikam.example", (string)bodies[1]["DomainName"]);
            Assert.Equal(3, (int)bodies[1]["ServerRoleId"]);
            Assert.Equal(9, (int)bodies[2]["OrganizationId"]);
            Assert.Equal("fabrikam.example", (string)bodies[2]["SIPDomain"]);
            Assert.Equal(9, (int)bodies[3]["OrganizationId"]);
            Assert.Equal("fabrikam.example", (string)bodies[3]["SIPDomainName"]);
        }

        [Fact]
        public void A_refused_organization_shows_the_reason_and_enables_nothing_while_CSV_lines_are_enabled_as_users()
        {
            SkypeOrganizationsController refused = Controller(), imported = Controller();
            var (requests, bodies) = Serve(new Dictionary<string, (int, string)>
            {
                ["POST /organizations/skype"] = (400, "{\"Errors\":[\"The SystemName field is required.\"]}"),
                ["POST /skype/users"] = (404, "<html>Not Found</html>")
            }, 3, () =>
            {
                refused.AddSkypeOrganization(new SkypeOrganizationModel { Organization = new SkypeOrganizationModel { ServerRoleId = 3, SIPDomain = "fabrikam.example", Users = new List<SkypeUserModel> { new SkypeUserModel { SkypeUserName = "jane" } } } });
                imported.AddSkypeOrganization(new SkypeOrganizationModel { IsSaveLater = true, Organization = new SkypeOrganizationModel { OrganizationId = 9, ServerRoleId = 3, EndUserCsvFileData = "jane,Jane Doe\r\njoe\r\n" } });
            });

            Assert.Equal(new[] { "POST /organizations/skype", "POST /skype/users", "POST /skype/users" }, requests);
            Assert.Equal("The SystemName field is required.", refused.TempData["AlertMessage"]);
            Assert.Equal("Jane Doe", (string)bodies[1]["DisplayName"]);
            Assert.Equal("joe", (string)bodies[2]["DisplayName"]);
            // the first user refused is the page's alert; kept for later, no SIP domain is added
            Assert.Equal("jane: Not Found", imported.TempData["AlertMessage"]);
        }

        [Fact]
        public void Skype_is_disabled_by_a_post_and_a_plain_GET_to_the_delete_finds_no_action()
        {
            Assert.NotNull(ServedAction.For(typeof(SkypeOrganizationsController), "DeleteOrganization", "POST"));
            Assert.Null(ServedAction.For(typeof(SkypeOrganizationsController), "DeleteOrganization", "GET"));
        }

        /// <summary>
        /// Answers count requests by method and path while act runs; the requests and their JSON bodies.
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
                        bodies.Add(text.StartsWith("{") ? JObject.Parse(text) : JObject.FromObject(new { CurrentPage = context.Request.QueryString["CurrentPage"] }));
                        var answer = answers[request];
                        var body = Encoding.UTF8.GetBytes(answer.Item2);
                        context.Response.StatusCode = answer.Item1;
                        context.Response.ContentType = answer.Item2.StartsWith("<") ? "text/html" : "application/json";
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
        private static SkypeOrganizationsController Controller()
        {
            var http = new Mock<HttpContextBase> { DefaultValue = DefaultValue.Mock };
            var request = new Mock<HttpRequestBase>();
            request.SetupGet(r => r.Cookies).Returns(new HttpCookieCollection());
            http.SetupGet(h => h.Request).Returns(request.Object);
            http.SetupGet(h => h.Session).Returns(new Mock<HttpSessionStateBase>().Object);
            var controller = new SkypeOrganizationsController();
            controller.ControllerContext = new ControllerContext(new RequestContext(http.Object, new RouteData()), controller);
            return controller;
        }
    }
}
