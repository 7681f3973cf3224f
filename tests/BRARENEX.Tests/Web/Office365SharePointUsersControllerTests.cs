using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SharePoint;
using Xunit;
using Listener = BRARENEX.Tests.Web.Office365SharePointGroupsControllerTests.Listener;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's users of a SharePoint Online site through Office365SharePointUsersServiceClient to a listener
    /// standing in for the back end's office365/sharepoint-sites/{siteId}/sharepoint-users routes and the tenant's
    /// users.
    /// </summary>
    public class Office365SharePointUsersControllerTests
    {
        [Fact]
        public void A_site_user_is_listed_added_by_its_directory_id_and_deleted_and_a_refused_add_shown()
        {
            var requests = new List<string>();
            PartialViewResult listed;
            ActionResult added, refused, deleted;
            using (var server = new Listener(requests,
                "{\"SpUsers\":[{\"SPUserId\":5,\"UserName\":\"bob@contoso.example\",\"DisplayName\":\"Bob\"}],\"TotalRecords\":1}",
                "{\"Users\":[{\"O365UserId\":7,\"MSOLId\":\"g-7\",\"EmailAddress\":\"alice@contoso.example\"}],\"TotalRecords\":1}",
                "{\"SPUserId\":6,\"UserName\":\"alice@contoso.example\"}",
                "{\"ErrorCode\":\"There is no such Office 365 user.\",\"Message\":\"There is no such Office 365 user.\"}",
                "{\"Message\":\"The operation was completed successfully.\"}"))
            {
                listed = (PartialViewResult)Controller().ListOffice365SharePointUsers(new SharePointUsersSearchModel { SiteId = 3, PageSize = 10 });
                added = Picking(Controller()).SaveSharePointUser(new Office365SharePointUserModel { SiteId = 3, OrganizationId = 2, GroupName = "Editors", CurrentMicrosoftGraphId = "g-7" });
                refused = Picking(Controller()).SaveSharePointUser(new Office365SharePointUserModel { SiteId = 3, OrganizationId = 2, GroupName = "Editors", Office365UserId = 9, CurrentMicrosoftGraphId = "g-7" });
                deleted = Controller().DeleteSharePointUser(5, 3);
                Assert.True(server.Done.Wait(10000));
            }

            Assert.Equal(new[]
            {
                "GET /office365/sharepoint-sites/3/sharepoint-users ",
                "GET /office365/2/users ",
                "POST /office365/sharepoint-sites/3/sharepoint-users {\"Office365UserId\":7,\"GroupName\":\"Editors\"}",
                "POST /office365/sharepoint-sites/3/sharepoint-users {\"Office365UserId\":9,\"GroupName\":\"Editors\"}",
                "DELETE /office365/sharepoint-sites/3/sharepoint-users/5 "
            }, requests);
            Assert.Equal("Bob", Assert.Single(((SharePointUsersModel)listed.Model).SPUsers).DisplayName);
            Assert.Equal("{ HasError = False, Message =  }", ((JsonResult)added).Data.ToString());
            Assert.Equal("{ HasError = True, Message = There is no such Office 365 user. }", ((JsonResult)refused).Data.ToString());
            Assert.True(((StatusModel)((JsonResult)deleted).Data).IsSuccess);
        }

        [Fact]
        public void The_tenant_users_offered_are_those_no_site_of_it_holds()
        {
            var requests = new List<string>();
            IList<Office365UserModel> offered;
            using (var server = new Listener(requests,
                "{\"SPSites\":[{\"SPSiteId\":4},{\"SPSiteId\":5}],\"TotalRecords\":2}",
                "{\"SpUsers\":[{\"UserName\":\"ALICE@contoso.example\"}],\"TotalRecords\":1}",
                "{\"SpUsers\":[],\"TotalRecords\":0}",
                "{\"Users\":[{\"O365UserId\":7,\"EmailAddress\":\"alice@contoso.example\"},{\"O365UserId\":8,\"EmailAddress\":\"bob@contoso.example\"}],\"TotalRecords\":2}"))
            {
                offered = new Office365SharePointUsersServiceClient().GetOffice365SharePointUsersDetailsNotInSharePoint(2);
                Assert.True(server.Done.Wait(10000));
            }

            Assert.Equal(8, offered.Single().O365UserId);
            Assert.Equal("GET /office365/sharepoint-sites/5/sharepoint-users ", requests[2]);
        }

        private static Office365SharePointUsersController Controller()
        {
            var controller = new Office365SharePointUsersController();
            controller.ControllerContext = new ControllerContext(new RequestContext(new Context(), new RouteData()), controller);
            return controller;
        }

        /// <summary>
        /// The controller as the recipients' list left it: the tenant and its users offered.
        /// </summary>
        private static Office365SharePointUsersController Picking(Office365SharePointUsersController controller)
        {
            controller.TempData[Keys.Office365Tenant] = 2;
            controller.TempData[Keys.Office365Users] = new List<Office365UserModel> { new Office365UserModel { O365UserId = 7, MSOLId = "g-7", EmailAddress = "alice@contoso.example" } };
            return controller;
        }

        private class Context : HttpContextBase
        {
        }
    }
}
