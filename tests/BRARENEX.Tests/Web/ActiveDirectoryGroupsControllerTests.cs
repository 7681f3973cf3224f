using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.ActiveDirectory;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Active Directory groups through ActiveDirectoryGroupsController and its service client
    /// to a listener standing in for the back end's active-directory routes: an organization's groups are
    /// listed a page at a time, a group is added, a group the back end refuses comes back as the form's
    /// error, the members are set, and a refused delete leaves its alert.
    /// </summary>
    public class ActiveDirectoryGroupsControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void Groups_are_listed_added_a_refusal_is_the_forms_error_members_are_set_renamed_and_a_refused_delete_alerts()
        {
            var requests = new List<string>();
            ActionResult listed, added, refused, members, renamed, deleted;
            var controller = new ActiveDirectoryGroupsController();
            var http = new SignedInContext();
            http.Session[CommonConstants.LoginedUserIdPropertyName] = 1;
            http.Session[CommonConstants.UserNamePropertyName] = "admin";
            controller.ControllerContext = new ControllerContext(http, new RouteData(), controller);
            {
                using (var listener = new HttpListener())
                {
                    listener.Prefixes.Add(BackEnd);
                    listener.Start();
                    var answers = new Queue<KeyValuePair<int, string>>(new[]
                    {
                        new KeyValuePair<int, string>(200, "{\"ActiveDirectoryObjects\":[{\"ActiveDirectoryObjectId\":41,\"DisplayName\":\"Staff\",\"SystemName\":\"staff\"}],\"TotalRecords\":12,\"IsSuccess\":true}"),
                        new KeyValuePair<int, string>(201, "{\"ActiveDirectoryObjectId\":42,\"DisplayName\":\"Sales\",\"IsSuccess\":true}"),
                        new KeyValuePair<int, string>(400, "{\"IsSuccess\":false,\"Message\":\"Failure\"}"),
                        new KeyValuePair<int, string>(200, "{\"IsSuccess\":true}"),
                        new KeyValuePair<int, string>(200, "{\"IsSuccess\":true}"),
                        new KeyValuePair<int, string>(400, "{\"IsSuccess\":false}")
                    });
                    var server = Task.Run(() =>
                    {
                        while (answers.Count > 0)
                        {
                            var context = listener.GetContext();
                            using (var reader = new StreamReader(context.Request.InputStream))
                            {
                                var body = reader.ReadToEnd();
                                requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + (body.Contains("jsmith@contoso.example") ? " jsmith" : string.Empty) + (body.Contains("\"GeneralProfile\":{") ? " profile" : string.Empty));
                            }
                            var answer = answers.Dequeue();
                            var text = Encoding.UTF8.GetBytes(answer.Value);
                            context.Response.StatusCode = answer.Key;
                            context.Response.ContentType = "application/json";
                            context.Response.OutputStream.Write(text, 0, text.Length);
                            context.Response.Close();
                        }
                    });

                    listed = controller.Index(5, "contoso");
                    added = controller.AddActiveDirectoryGroup(new ActiveDirectoryGroupModel { OrganizationId = 5, DisplayName = "Sales" });
                    refused = controller.AddActiveDirectoryGroup(new ActiveDirectoryGroupModel { OrganizationId = 5 });
                    members = controller.UpdateGroupMembers(new ActiveDirectoryGroupModel { ActiveDirectoryObjectId = 41, RecipientsAddresses = new List<string> { "jsmith@contoso.example" } });
                    renamed = controller.UpdateGeneralProfile(new ActiveDirectoryGeneralProfileModel { UserId = 41, DisplayName = "Staff team" });
                    deleted = controller.DeleteActiveDirectoryGroup(41);
                    Assert.True(server.Wait(10000));
                }
            }

            Assert.Equal(new[] { "GET /active-directory/groups", "POST /active-directory/groups", "POST /active-directory/groups", "PUT /active-directory/groups/41/members jsmith", "PUT /active-directory/users/41/general-profile profile", "DELETE /active-directory/objects/41" }, requests);
            var page = Assert.IsType<ViewResult>(listed);
            Assert.Equal("Staff", Assert.Single(((ActiveDirectoryGroupsModel)page.Model).ActiveDirectoryObjects).DisplayName);
            // twelve groups at ten a page
            Assert.Equal(2, ((ActiveDirectoryObjectSearchModel)page.ViewBag.Search).PageCount);
            Assert.Equal("{ result = True }", Assert.IsType<JsonResult>(added).Data.ToString());
            var refusal = Assert.IsType<JsonResult>(refused).Data;
            Assert.False((bool)refusal.GetType().GetProperty("result").GetValue(refusal));
            Assert.Equal("Failure", ((Dictionary<string, string>)refusal.GetType().GetProperty("errors").GetValue(refusal))[string.Empty]);
            Assert.Equal("{ result = True }", Assert.IsType<JsonResult>(members).Data.ToString());
            Assert.Equal("{ result = True }", Assert.IsType<JsonResult>(renamed).Data.ToString());
            Assert.Equal("danger", controller.TempData["AlertType"]);
        }

        /// <summary>
        /// A request of a signed-in user: its session.
        /// </summary>
        private class SignedInContext : HttpContextBase
        {
            private readonly SessionState _session = new SessionState();

            public override HttpSessionStateBase Session => _session;
        }

        private class SessionState : HttpSessionStateBase
        {
            private readonly Dictionary<string, object> _items = new Dictionary<string, object>();

            public override object this[string name]
            {
                get { object value; return _items.TryGetValue(name, out value) ? value : null; }
                set { _items[name] = value; }
            }
        }
    }
}
