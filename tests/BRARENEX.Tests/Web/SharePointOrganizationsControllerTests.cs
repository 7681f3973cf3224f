using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.SharePoint;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's SharePoint organizations through SharePointOrganizationsController and its service
    /// client to a listener standing in for the back end's organizations and sharepoint routes: the
    /// farm's organizations are listed, a refused delete answers the back end's reason, the farm's
    /// statistics are made from its organizations' sites (the quota assigned, nothing while it has no
    /// organization, or for the application servers the web applications), and a user's organizations are
    /// listed.
    /// </summary>
    public class SharePointOrganizationsControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";
        private const string Organizations = "{\"Organizations\":[{\"OrganizationId\":5,\"SystemName\":\"contoso\",\"TotalSharePointSites\":2}],\"TotalRecords\":1}";
        private const string Sites = "{\"SPSites\":[{\"SPSiteId\":1,\"OrganizationId\":5,\"DatabaseStorageSize\":500,\"WebApplication\":\"http://sp\"},{\"SPSiteId\":2,\"OrganizationId\":5,\"DatabaseStorageSize\":250,\"WebApplication\":\"http://sp\"}],\"TotalRecords\":2}";

        [Fact]
        public void Organizations_are_listed_a_refused_delete_answers_its_reason_and_the_farm_statistics_come_from_the_sites()
        {
            var requests = new List<string>();
            ActionResult listed, deleted, quota, webApps, owned, none;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, Organizations),
                    new KeyValuePair<int, string>(400, "{\"Message\":\"The organization still has sites.\"}"),
                    new KeyValuePair<int, string>(200, Organizations),
                    new KeyValuePair<int, string>(200, Sites),
                    new KeyValuePair<int, string>(200, Organizations),
                    new KeyValuePair<int, string>(200, Sites),
                    new KeyValuePair<int, string>(200, Organizations),
                    new KeyValuePair<int, string>(200, "{\"Organizations\":[],\"TotalRecords\":0}"),
                    new KeyValuePair<int, string>(200, "{\"SPSites\":[],\"TotalRecords\":0}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + (context.Request.QueryString["OwnerId"] == "3" ? " owner 3" : string.Empty));
                        var answer = answers.Dequeue();
                        var text = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(text, 0, text.Length);
                        context.Response.Close();
                    }
                });

                listed = new SharePointOrganizationsController().ListOrganizations(new SharePointOrganizationSearchModel());
                deleted = new SharePointOrganizationsController().DeleteOrganization(5);
                quota = new SharePointOrganizationsController().GetStats();
                webApps = new SharePointOrganizationsController().GetStats("apa");
                owned = new SharePointOrganizationsController().ListUserSharePointOrganizations(3, "bob");
                none = new SharePointOrganizationsController().GetStats();
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[]
            {
                "GET /organizations/sharepoint", "DELETE /organizations/5/sharepoint", "GET /organizations/sharepoint", "GET /sharepoint/sites",
                "GET /organizations/sharepoint", "GET /sharepoint/sites", "GET /organizations/sharepoint owner 3",
                "GET /organizations/sharepoint", "GET /sharepoint/sites"
            }, requests);
            Assert.Equal("contoso", Assert.Single(((SharePointOrganizationsModel)Assert.IsType<PartialViewResult>(listed).Model).Organizations).SystemName);
            Assert.Equal(new[] { "The organization still has sites." }, (List<string>)Assert.IsType<JsonResult>(deleted).Data);
            // the sites' content quota and count; for the application servers the web applications
            Assert.Equal("{\"xTitle\":\"Resources\",\"yTitle\":\"Assigned Quota\",\"data\":[{\"label\":\"SharedSites (#)\",\"value\":2},{\"label\":\"ContentDataSize (MB)\",\"value\":750}]}", (string)Assert.IsType<PartialViewResult>(quota).ViewBag.chartData);
            Assert.Equal("{\"xTitle\":\"Farms\",\"yTitle\":\"Web Apps\",\"data\":[{\"label\":\"contoso (Total Web Apps)\",\"value\":1}]}", (string)Assert.IsType<PartialViewResult>(webApps).ViewBag.chartData);
            Assert.Equal("contoso", Assert.Single((List<SharePointOrganizationModel>)Assert.IsType<PartialViewResult>(owned).Model).SystemName);
            // a farm with no organization has nothing assigned (not a 500)
            Assert.Equal("{\"xTitle\":\"Resources\",\"yTitle\":\"Assigned Quota\",\"data\":[{\"label\":\"SharedSites (#)\",\"value\":0},{\"label\":\"ContentDataSize (MB)\",\"value\":0}]}", (string)Assert.IsType<PartialViewResult>(none).ViewBag.chartData);
        }

        [Fact]
        public void An_organization_is_deleted_by_a_post_and_a_plain_GET_to_the_delete_finds_no_action()
        {
            Assert.NotNull(ServedAction.For(typeof(SharePointOrganizationsController), "DeleteOrganization", "POST"));
            Assert.Null(ServedAction.For(typeof(SharePointOrganizationsController), "DeleteOrganization", "GET"));
        }
    }
}
