using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.SharePoint;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's SharePoint users through SharePointUsersServiceClient to a listener standing in for
    /// the back end's sharepoint/sites/{siteId}/users routes, which answer every call 200 with a
    /// message: a site's users are listed, one is added and one deleted; the add's refusals (a user
    /// of the site already, a new user without a password, the farm's refusal with its reason) show as failures.
    /// </summary>
    public class SharePointUsersControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_users_of_a_site_are_listed_a_user_is_added_and_one_is_deleted()
        {
            ActionResult listed, added, deleted;
            var requests = Serve(new[]
            {
                new KeyValuePair<int, string>(200, "{\"Result\":[{\"SPUserId\":7,\"UserName\":\"ann@contoso.example\",\"DisplayName\":\"Ann\",\"SiteId\":4}],\"TotalCount\":1}"),
                new KeyValuePair<int, string>(200, "{\"Fields\":\"addsharepointuser\",\"Message\":\"The SharePoint user was added.\"}"),
                new KeyValuePair<int, string>(200, "{\"Fields\":\"deletesharepointuser\",\"Message\":\"The SharePoint user was deleted.\"}")
            }, () =>
            {
                listed = new SharePointUsersController().ListSharePointUsers(new SharePointUsersSearchModel { SiteId = 4, CurrentPage = 1 });
                added = new SharePointUsersController().SaveSharePointUser(new SharePointUserModel { SiteId = 4, UserName = "bob@contoso.example", UserEmailAddress = "bob@contoso.example", Password = "Secret-1", SelectedRoles = new List<string> { "Read" } });
                deleted = new SharePointUsersController().DeleteSharePointUser(7, 4);
                return new[] { listed, added, deleted };
            }, out var results);

            Assert.Equal("GET /sharepoint/sites/4/users", requests[0].Split('?')[0]);
            Assert.StartsWith("POST /sharepoint/sites/4/users {", requests[1]);
            Assert.Contains("\"UserPassword\":\"Secret-1\"", requests[1]);
            Assert.Contains("\"RoleName\":\"Read\"", requests[1]);
            Assert.Equal("DELETE /sharepoint/sites/4/users/7 ", requests[2]);
            var users = (SharePointUsersModel)Assert.IsType<PartialViewResult>(results[0]).Model;
            Assert.Equal("ann@contoso.example", Assert.Single(users.SPUsers).UserName);
            Assert.Equal(1, users.TotalRecords);
            Assert.Equal("success", Status(results[1]));
            Assert.Equal("success", Status(results[2]));
        }

        [Fact]
        public void A_user_of_the_site_already_a_new_user_without_a_password_and_the_farms_refusal_are_failures()
        {
            var requests = Serve(new[]
            {
                new KeyValuePair<int, string>(200, "{\"Fields\":\"addsharepointuser\",\"Message\":\"The user is a user of the site already.\"}"),
                new KeyValuePair<int, string>(400, "{\"Errors\":[\"The UserPassword field is required.\"]}"),
                new KeyValuePair<int, string>(200, "{\"Fields\":\"addsharepointuser\",\"Message\":\"The SharePoint user could not be handled.\"}"),
                new KeyValuePair<int, string>(200, "{\"Fields\":\"deletesharepointuser\",\"Message\":\"There is no such SharePoint user.\"}")
            }, () => new[]
            {
                new SharePointUsersController().SaveSharePointUser(new SharePointUserModel { SiteId = 4, UserName = "ann@contoso.example", Password = "Secret-1" }),
                new SharePointUsersController().SaveSharePointUser(new SharePointUserModel { SiteId = 4, UserName = "cy@contoso.example" }),
                new SharePointUsersController().SaveSharePointUser(new SharePointUserModel { SiteId = 4, UserName = "dee@contoso.example", Password = "Secret-1" }),
                new SharePointUsersController().DeleteSharePointUser(9, 4)
            }, out var results);

            Assert.Equal(4, requests.Count);
            var messages = new List<string>();
            foreach (var result in results)
            {
                Assert.Equal("error", Status(result));
                messages.Add((string)JObject.FromObject(((JsonResult)result).Data)["message"]);
            }
            Assert.Equal(new[] { "The user is a user of the site already.", "Give the new user's password.", "The SharePoint user could not be handled.", "The SharePoint user could not be deleted." }, messages);
        }

        [Fact]
        public void A_password_whose_confirmation_differs_is_refused_with_its_message_and_not_sent()
        {
            var controller = new SharePointUsersController();
            // the model binder's refusal of the form (its ConfirmPassword rule); no back end listens
            controller.ModelState.AddModelError("ConfirmPassword", "The passwords do not match.");
            var result = controller.ChangePassword(new SharePointUserChangePasswordModel { SPUserId = 7, SiteId = 4, Password = "Secret-1", ConfirmPassword = "Secret-2" });

            Assert.Equal("error", Status(result));
            Assert.Equal("The passwords do not match.", (string)JObject.FromObject(((JsonResult)result).Data)["message"]);
        }

        /// <summary>
        /// Answers the requests the work makes with the answers, in order; the requests as
        /// "METHOD path body".
        /// </summary>
        private static List<string> Serve(KeyValuePair<int, string>[] answers, System.Func<ActionResult[]> work, out ActionResult[] results)
        {
            var requests = new List<string>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var queue = new Queue<KeyValuePair<int, string>>(answers);
                var server = Task.Run(() =>
                {
                    while (queue.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + reader.ReadToEnd());
                        }
                        var answer = queue.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                results = work();
                Assert.True(server.Wait(10000));
            }
            return requests;
        }

        private static string Status(ActionResult result)
        {
            return (string)JObject.FromObject(Assert.IsType<JsonResult>(result).Data)["status"];
        }
    }
}
