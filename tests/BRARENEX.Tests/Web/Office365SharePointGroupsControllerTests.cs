using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.SharePoint;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's SharePoint Online groups of a site through Office365SharePointGroupsServiceClient to a listener
    /// standing in for the back end's office365/sharepoint-sites/{siteId}/groups routes.
    /// </summary>
    public class Office365SharePointGroupsControllerTests
    {
        internal const string BackEnd = "http://127.0.0.1:18582/";
        private const string Success = "{\"Message\":\"Success\"}";

        [Fact]
        public void A_group_is_listed_added_given_members_and_roles_and_deleted_and_a_nameless_one_refused()
        {
            var requests = new List<string>();
            ActionResult listed, added, refused, roles, deleted;
            bool members;
            var saver = Controller();
            var refuser = Controller();
            var roleSaver = Controller();
            var deleter = Controller();
            using (var server = new Listener(requests,
                "{\"Groups\":[{\"GroupName\":\"Editors\",\"Description\":\"Sales editors\"}],\"TotalRecords\":1}", Success,
                "{\"Message\":\"The request is invalid.\"}", Success, "{\"SharePointRoles\":[{\"RoleName\":\"Edit\",\"GroupName\":\"Readers\"}]}", Success, Success, Success))
            {
                listed = Controller().Index(3, "contoso");
                added = saver.SaveSharePointGroup(new Office365SharePointGroupModel { GroupName = "Readers", Description = "All", SPSiteId = 3 });
                refused = refuser.SaveSharePointGroup(new Office365SharePointGroupModel { SPSiteId = 3 });
                members = new Office365SharePointGroupsServiceClient().SaveSharePointGroupMembers(new List<UserMailboxRecipientsModel>
                {
                    new UserMailboxRecipientsModel { SiteId = 3, GroupName = "Readers", recipientEmails = "alice@contoso.example" }
                });
                roles = roleSaver.SaveSharePointRoles(new SharePointRoleListModel { SiteId = 3, GroupName = "Readers", SelectedRoles = new List<string> { "Read" } });
                deleted = deleter.DeleteSharePointGroup("Readers", 3);
                Assert.True(server.Done.Wait(10000));
            }

            Assert.Equal(new[]
            {
                "GET /office365/sharepoint-sites/3/groups ",
                "POST /office365/sharepoint-sites/3/groups {\"GroupName\":\"Readers\",\"SharePointSiteId\":3}",
                "POST /office365/sharepoint-sites/3/groups {\"GroupName\":null,\"SharePointSiteId\":3}",
                "PUT /office365/sharepoint-sites/3/groups/Readers/group-members {\"UserLogin\":\"alice@contoso.example\",\"GroupName\":\"Readers\"}",
                "GET /office365/sharepoint-sites/3/groups/Readers/roles ",
                "PUT /office365/sharepoint-sites/3/groups/Readers/roles {\"RoleName\":\"Read\",\"GroupName\":\"Readers\"}",
                "DELETE /office365/sharepoint-sites/3/groups/Readers/roles {\"RoleName\":\"Edit\",\"GroupName\":\"Readers\"}",
                "DELETE /office365/sharepoint-sites/3/groups/Readers "
            }, requests);
            Assert.Equal("Editors", Assert.Single((List<SharePointGroupModel>)Assert.IsType<ViewResult>(listed).Model).Title);
            Assert.Equal("EditSharePointGroup", ((RedirectToRouteResult)added).RouteValues["action"]);
            Assert.Equal("Saved.", saver.TempData["AlertMessage"]);
            Assert.Equal("AddSharePointGroup", ((RedirectToRouteResult)refused).RouteValues["action"]);
            Assert.Equal("danger", refuser.TempData["AlertType"]);
            Assert.True(members);
            Assert.Equal("Saved.", roleSaver.TempData["AlertMessage"]);
            Assert.Equal("Index", ((RedirectToRouteResult)deleted).RouteValues["action"]);
            Assert.Equal("Deleted.", deleter.TempData["AlertMessage"]);
        }

        [Fact]
        public void The_groups_are_searched_by_title_and_paged()
        {
            var requests = new List<string>();
            const string groups = "{\"Groups\":[{\"GroupName\":\"Editors\"},{\"GroupName\":\"Readers\"},{\"GroupName\":\"Site readers\"}],\"TotalRecords\":3}";
            PartialViewResult searched, paged;
            using (var server = new Listener(requests, groups, groups))
            {
                searched = Controller().ListSharePointGroups(new SharePointGroupSearchModel { SiteId = 3, searchTxt = "READ", jTPageSize = 10 });
                paged = Controller().ListSharePointGroups(new SharePointGroupSearchModel { SiteId = 3, jTStartIndex = 1, jTPageSize = 1 });
                Assert.True(server.Done.Wait(10000));
            }

            Assert.Equal(new[] { "Readers", "Site readers" }, ((List<SharePointGroupModel>)searched.Model).Select(g => g.Title));
            Assert.Equal(2, searched.ViewBag.TotalRecords);
            Assert.Equal("Readers", Assert.Single((List<SharePointGroupModel>)paged.Model).Title);
            Assert.Equal(2, paged.ViewBag.StartRecord);
            Assert.Equal(2, paged.ViewBag.EndRecord);
        }

        private static Office365SharePointGroupsController Controller()
        {
            var controller = new Office365SharePointGroupsController();
            controller.ControllerContext = new ControllerContext(new RequestContext(new Context(), new RouteData()), controller);
            return controller;
        }

        private class Context : HttpContextBase
        {
        }

        /// <summary>
        /// Answers each request with the next answer (a refusal with 400), noting its method,
        /// path and the names, logins or roles of its body.
        /// </summary>
        internal class Listener : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();

            public Listener(List<string> requests, params string[] answers)
            {
                _listener.Prefixes.Add(BackEnd);
                _listener.Start();
                var queue = new Queue<string>(answers);
                Done = Task.Run(() =>
                {
                    while (queue.Count > 0)
                    {
                        var context = _listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            var body = Newtonsoft.Json.Linq.JToken.Parse(reader.ReadToEnd() is var text && text.Length > 0 ? text : "{}");
                            var noted = body.SelectTokens("$..['GroupName','SharePointSiteId','UserLogin','RoleName','Office365UserId']").Select(t => t.Path.Split('.').Last() + "\":" + t.ToString(Newtonsoft.Json.Formatting.None));
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + (noted.Any() ? "{\"" + string.Join(",\"", noted) + "}" : string.Empty));
                        }
                        var answer = queue.Dequeue();
                        var bytes = Encoding.UTF8.GetBytes(answer);
                        context.Response.StatusCode = answer.Contains("invalid") || answer.Contains("ErrorCode") ? 400 : 200;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                });
            }

            public Task Done { get; }

            public void Dispose()
            {
                _listener.Stop();
            }
        }
    }
}
