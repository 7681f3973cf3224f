using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Office365;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Office 365 users through Office365UserServiceClient to a listener standing in for
    /// the back end's office365/{organizationId}/users routes: an organization's users are listed, a
    /// user is added with a licence and deleted, and the back end's refusal of a user without a name
    /// stops the add; an edited user's licences are changed.
    /// </summary>
    public class Office365UserControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_users_are_listed_a_user_is_added_with_a_licence_and_deleted_and_a_refused_add_shows_its_reason_and_a_voice_policy_is_granted()
        {
            var requests = new List<string>();
            ActionResult listed, added, deleted, granted, edited;
            var refusing = new Office365UserController();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"Users\":[{\"O365UserId\":7,\"UserName\":\"alice\",\"EmailAddress\":\"alice@contoso.onmicrosoft.com\",\"OrganizationId\":3}],\"TotalRecords\":1}"),
                    new KeyValuePair<int, string>(200, "{\"O365UserId\":8,\"UserName\":\"bob\",\"IsSuccess\":true}"),
                    new KeyValuePair<int, string>(200, "{\"Countries\":[{\"CountryId\":1,\"CountryName\":\"United States\",\"Abbrivation\":\"US\"}]}"),
                    new KeyValuePair<int, string>(200, "{\"IsSuccess\":true}"),
                    new KeyValuePair<int, string>(400, "{\"Message\":\"The request is invalid.\"}"),
                    new KeyValuePair<int, string>(200, "{\"Countries\":[]}"),
                    new KeyValuePair<int, string>(200, "{}"),
                    new KeyValuePair<int, string>(200, "{\"O365UserId\":8,\"UserSubscriptions\":[5]}"),
                    new KeyValuePair<int, string>(200, "{}"),
                    new KeyValuePair<int, string>(200, "{}"),
                    new KeyValuePair<int, string>(200, "{\"Countries\":[]}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + reader.ReadToEnd().Contains("\"UserSubscriptions\":[5]"));
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                listed = new Office365UserController().ListUsers(new Office365UserSearchModel { OrganizationId = 3, CurrentPage = 1, PageSize = 10 });
                added = new Office365UserController().AddOffice365User(new Office365UserModel { OrganizationId = 3, UserName = "bob", DisplayName = "Bob", FirstName = "Bob", LastName = "Smith", Password = "Secret-1", MailDomainName = "contoso.onmicrosoft.com", UsageLocation = "US", UserSubscriptions = new List<int> { 5 } });
                deleted = new Office365UserController().DeleteUser(8, 3);
                refusing.AddOffice365User(new Office365UserModel { OrganizationId = 3, UserSubscriptions = new List<int> { 5 } });
                granted = new Office365UserController().UpdateSkypeUserPolicy(new UpdateSkypeUserPolicyModel { OrganizationId = 3, UserId = 8, UserName = "bob", PolicyName = "Tag:Intl" });
                // the edit page's save: the licence named is given, the one held and not named taken back
                edited = new Office365UserController().AddOffice365User(new Office365UserModel { O365UserId = 8, OrganizationId = 3, UserName = "bob", UserSubscriptions = new List<int> { 6 } });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /office365/3/users?CurrentPage=1&PageSize=10 False", "POST /office365/3/users True", "GET /system-entities/countries False", "DELETE /office365/3/users/8 False", "POST /office365/3/users True", "GET /system-entities/countries False", "PUT /office365/3/users/8/voice-policy False",
                "GET /office365/users/8 False", "PUT /office365/3/users/8/licenses False", "DELETE /office365/3/users/8/licenses False", "GET /system-entities/countries False" }, requests);
            var users = (O365UsersModel)Assert.IsType<PartialViewResult>(listed).Model;
            Assert.Equal("alice@contoso.onmicrosoft.com", Assert.Single(users.Users).EmailAddress);
            var form = Assert.IsType<ViewResult>(added);
            Assert.Equal("AddUser", form.ViewName);
            Assert.Equal("United States", ((Office365UserModel)form.Model).UsageLocationCountry.CountryName);
            Assert.Contains("success = True", ((JsonResult)deleted).Data.ToString());
            // a refused add shows the form again with the back end's reason (it was a 500)
            Assert.Equal("The request is invalid.", refusing.ModelState[string.Empty].Errors.Single().ErrorMessage);
            // the voice policy goes to the user's route of the back end, whose 200 is the success
            Assert.Contains("Successed = True", ((JsonResult)granted).Data.ToString());
            Assert.True(((Office365UserModel)Assert.IsType<ViewResult>(edited).Model).IsSuccess);
        }

        [Fact]
        public void A_user_whose_passwords_differ_is_shown_again_and_not_sent()
        {
            var requests = new List<string>();
            var controller = new Office365UserController();
            // the model binder's refusal of the form (its ConfirmPassword rule)
            controller.ModelState.AddModelError("ConfirmPassword", "The passwords don't match");
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                    var body = Encoding.UTF8.GetBytes("{\"Countries\":[]}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                var form = Assert.IsType<ViewResult>(controller.AddOffice365User(new Office365UserModel { OrganizationId = 3, UserName = "carol", Password = "Secret-1", ConfirmPassword = "Secret-2", UserSubscriptions = new List<int> { 5 } }));
                Assert.True(server.Wait(10000));
                Assert.Equal("AddUser", form.ViewName);
            }
            // only the countries of the form were read: no user was sent to the back end
            Assert.Equal(new[] { "GET /system-entities/countries" }, requests);
        }

        [Fact]
        public void A_password_change_whose_confirmation_differs_is_shown_again_and_not_sent()
        {
            var controller = new Office365UserController();
            // the model binder's refusal of the form (its ConfirmPassword rule); no back end listens
            controller.ModelState.AddModelError("ConfirmPassword", "The passwords do not match.");
            var form = Assert.IsType<ViewResult>(controller.ChangePassword(new Office365UserPasswordModel { OrganizationId = 3, UserId = 8, Password = "Secret-1", ConfirmPassword = "Secret-2" }));

            Assert.Equal("ChangeUserPassword", form.ViewName);
            Assert.Equal("The passwords do not match.", controller.ModelState["ConfirmPassword"].Errors.Single().ErrorMessage);
        }
    }
}
