using System.Collections.Generic;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.ActiveDirectory;
using Xunit;
using Listener = BRARENEX.Tests.Web.Office365SharePointGroupsControllerTests.Listener;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Active Directory users through ActiveDirectoryUsersServiceClient to a listener
    /// standing in for the back end's active-directory routes: an organization's users are listed, a
    /// new user is posted, the back end's refusal shows on the form and a user is disabled.
    /// </summary>
    public class ActiveDirectoryUsersControllerTests
    {
        [Fact]
        public void The_users_are_listed_a_user_is_added_a_refusal_shows_on_the_form_and_a_user_is_disabled()
        {
            var requests = new List<string>();
            ActionResult listed, added, refused, disabled;
            using (var listener = new Listener(requests,
                "{\"ActiveDirectoryObjects\":[{\"ActiveDirectoryObjectId\":7,\"DisplayName\":\"Jo Smith\",\"SystemName\":\"jsmith\"}],\"TotalRecords\":1}",
                "{\"ActiveDirectoryObjectId\":8,\"DisplayName\":\"Ann Lee\",\"OrganizationName\":\"contoso\"}",
                "{\"ErrorCode\":\"User with same name already exists\"}",
                "{}"))
            {
                var user = new ActiveDirectoryAddUserModel { OrganizationId = 3, DisplayName = "Ann Lee", SystemName = "alee", Password = "Secret-1", ConfirmPassword = "Secret-1" };
                listed = new ActiveDirectoryUsersController().ListActiveDirectoryUsers(new ActiveDirectoryObjectSearchModel { OrganizationId = 3 });
                added = new ActiveDirectoryUsersController().AddActiveDirectoryUser(user);
                refused = new ActiveDirectoryUsersController().AddActiveDirectoryUser(user);
                disabled = new ActiveDirectoryUsersController().EnableDisableUser(8, true);
                Assert.True(listener.Done.Wait(10000));
            }

            Assert.Equal(new[] { "GET /active-directory/users ", "POST /active-directory/users ", "POST /active-directory/users ", "PUT /active-directory/users/8/status " }, requests);
            var users = (ActiveDirectoryUserListModel)Assert.IsType<PartialViewResult>(listed).Model;
            Assert.Equal("Jo Smith", Assert.Single(users.ActiveDirectoryObjects).DisplayName);
            var redirect = Assert.IsType<RedirectToRouteResult>(added);
            Assert.Equal("Index", redirect.RouteValues["action"]);
            Assert.Equal("contoso", redirect.RouteValues["organizationName"]);
            var form = Assert.IsType<ViewResult>(refused);
            Assert.Equal("User with same name already exists", Assert.Single(form.ViewData.ModelState[string.Empty].Errors).ErrorMessage);
            Assert.True(((BRARENEX.Web.Models.Shared.StatusModel)Assert.IsType<JsonResult>(disabled).Data).IsSuccess);
        }
    }
}
