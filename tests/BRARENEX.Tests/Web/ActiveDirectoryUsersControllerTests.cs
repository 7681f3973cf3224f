using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.ActiveDirectory;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Active Directory users through ActiveDirectoryUsersServiceClient to a listener
    /// standing in for the back end's active-directory routes: an organization's users are listed, a
    /// new user is posted, the back end's refusal shows on the form and a user is disabled.
    /// </summary>
    public class ActiveDirectoryUsersControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_users_are_listed_a_user_is_added_a_refusal_shows_on_the_form_and_a_user_is_disabled()
        {
            var requests = new List<string>();
            ActionResult listed, added, refused, disabled;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"ActiveDirectoryObjects\":[{\"ActiveDirectoryObjectId\":7,\"DisplayName\":\"Jo Smith\",\"SystemName\":\"jsmith\"}],\"TotalRecords\":1,\"IsSuccess\":true}"),
                    new KeyValuePair<int, string>(201, "{\"ActiveDirectoryObjectId\":8,\"DisplayName\":\"Ann Lee\",\"OrganizationName\":\"contoso\",\"IsSuccess\":true}"),
                    new KeyValuePair<int, string>(409, "{\"IsSuccess\":false,\"ErrorCode\":\"User with same name already exists\"}"),
                    new KeyValuePair<int, string>(200, "{\"IsSuccess\":true}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + reader.ReadToEnd().Contains("\"Password\":\"Secret-1\""));
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                var user = new ActiveDirectoryAddUserModel { OrganizationId = 3, DisplayName = "Ann Lee", SystemName = "alee", Password = "Secret-1", ConfirmPassword = "Secret-1" };
                listed = new ActiveDirectoryUsersController().ListActiveDirectoryUsers(new ActiveDirectoryObjectSearchModel { OrganizationId = 3 });
                added = new ActiveDirectoryUsersController().AddActiveDirectoryUser(user);
                refused = new ActiveDirectoryUsersController().AddActiveDirectoryUser(user);
                disabled = new ActiveDirectoryUsersController().EnableDisableUser(8, true);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /active-directory/users False", "POST /active-directory/users True", "POST /active-directory/users True", "PUT /active-directory/users/8/status False" }, requests);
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
