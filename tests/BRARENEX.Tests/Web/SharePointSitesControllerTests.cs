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
    /// The panel's SharePoint sites through SharePointSitesServiceClient to a listener standing in for
    /// the back end's sharepoint/sites routes: an organization's sites are listed, a new site is posted
    /// and the back end's refusal of a missing site name shows on the form.
    /// </summary>
    public class SharePointSitesControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_sites_are_listed_a_site_is_added_and_a_refusal_shows_on_the_form()
        {
            var requests = new List<string>();
            ActionResult listed, added, refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"SPSites\":[{\"SPSiteId\":4,\"SiteTitle\":\"Intranet\",\"SiteUrl\":\"http://intranet.contoso.example\"}],\"TotalRecords\":1}"),
                    new KeyValuePair<int, string>(201, "{\"SPSiteId\":5,\"SiteTitle\":\"Extranet\",\"SiteUrl\":\"http://extranet.contoso.example\"}"),
                    new KeyValuePair<int, string>(400, "{\"Errors\":[\"The SPHostHeader field is required.\"]}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + reader.ReadToEnd().Contains("\"SiteTitle\":\"Extranet\""));
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                listed = new SharePointSitesController().ListSharePointSites(new SharePointSitesSearchModel { OrganizationId = 3 });
                added = new SharePointSitesController().SaveSharePointSite(new SharePointSiteModel { OrganizationId = 3, SiteTitle = "Extranet", SPHostHeader = "extranet", SPDomain = "contoso.example" });
                refused = new SharePointSitesController().SaveSharePointSite(new SharePointSiteModel { OrganizationId = 3, SiteTitle = "Extranet", SPDomain = "contoso.example" });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("GET /sharepoint/sites", requests[0].Split('?')[0]);
            Assert.Contains("OrganizationId=3", requests[0]);
            Assert.Equal(new[] { "POST /sharepoint/sites True", "POST /sharepoint/sites True" }, requests.GetRange(1, 2));
            var sites = (SharePointSitesModel)Assert.IsType<PartialViewResult>(listed).Model;
            Assert.Equal("http://intranet.contoso.example", Assert.Single(sites.SPSites).SiteUrl);
            var redirect = Assert.IsType<RedirectToRouteResult>(added);
            Assert.Equal("SubSiteIndex", redirect.RouteValues["action"]);
            Assert.Equal(5, redirect.RouteValues["siteId"]);
            var form = Assert.IsType<ViewResult>(refused);
            Assert.Equal("The SPHostHeader field is required.", Assert.Single(form.ViewData.ModelState[string.Empty].Errors).ErrorMessage);
        }

        [Fact]
        public void A_site_is_deleted_by_a_post_and_a_plain_GET_to_the_delete_finds_no_action()
        {
            Assert.NotNull(ServedAction.For(typeof(SharePointSitesController), "DeleteSite", "POST"));
            Assert.Null(ServedAction.For(typeof(SharePointSitesController), "DeleteSite", "GET"));
        }
    }
}
