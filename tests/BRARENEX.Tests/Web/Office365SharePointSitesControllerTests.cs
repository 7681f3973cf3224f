using System.Collections.Generic;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.SharePoint;
using Xunit;
using Listener = BRARENEX.Tests.Web.Office365SharePointGroupsControllerTests.Listener;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's SharePoint Online sites of an organization through Office365SharePointSitesServiceClient to a
    /// listener standing in for the back end's office365/sharepoint-sites route.
    /// </summary>
    public class Office365SharePointSitesControllerTests
    {
        [Fact]
        public void The_sites_of_an_organization_are_listed()
        {
            var requests = new List<string>();
            System.Web.Mvc.PartialViewResult listed;
            using (var server = new Listener(requests, "{\"SPSites\":[{\"SPSiteId\":4,\"SiteTitle\":\"Sales\"}],\"TotalRecords\":1}"))
            {
                listed = new Office365SharePointSitesController().ListOffice365SharePointSites(new SharePointSitesSearchModel { OrganizationId = 2 });
                Assert.True(server.Done.Wait(10000));
            }

            Assert.StartsWith("GET /office365/sharepoint-sites", Assert.Single(requests));
            Assert.Equal("Sales", Assert.Single(((SharePointSitesModel)listed.Model).SPSites).SiteTitle);
        }

        [Fact]
        public void A_site_is_deleted_only_on_a_post_with_its_token()
        {
            Assert.Null(ServedAction.For(typeof(Office365SharePointSitesController), "DeleteOffice365SharePointSite", "GET"));
            Assert.True(ServedAction.For(typeof(Office365SharePointSitesController), "DeleteOffice365SharePointSite", "POST").IsDefined(typeof(System.Web.Mvc.ValidateAntiForgeryTokenAttribute), true));
        }
    }
}
