using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.ExchangeServer;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's delete of an ActiveSync policy through its service clients, at a listener standing
    /// in for the back end: the policy's number in the role's list is answered when the back end no
    /// longer lists it, 0 when it refused; a policy added from the Add form (a refusal answered with its
    /// reason) and updated from the Edit form; an organization's AD sync switched; a public folder mailbox added on the
    /// database the form names; a mailbox database refused, answered with the back end's reason.
    /// </summary>
    public class ExgConfControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";
        private const string Both = "{\"ActiveSyncPolicies\":[{\"Name\":\"Default\",\"IsDefault\":true},{\"Name\":\"Sales-Phones\"}]}";

        [Theory]
        [InlineData("{\"Message\":\"ActiveSync policy deleted\"}", "{\"ActiveSyncPolicies\":[{\"Name\":\"Default\",\"IsDefault\":true}]}", 2)]
        [InlineData("{\"ErrorCode\":\"The default ActiveSync policy can't be deleted\"}", Both, 0)]
        public void A_policy_is_deleted_by_name_at_the_role_s_route(string deleted, string after, int expected)
        {
            var requests = new List<string>();
            JsonResult result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    try
                    {
                        foreach (var answer in new[] { Both, deleted, after })
                        {
                            var context = listener.GetContext();
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                            var body = Encoding.UTF8.GetBytes(answer);
                            context.Response.StatusCode = answer.Contains("ErrorCode") ? 400 : 200;
                            context.Response.ContentType = "application/json";
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                    }
                    catch (InvalidOperationException)
                    {
                    }
                });

                var controller = new ExgConfController();
                controller.ControllerContext = new ControllerContext(new SignedInContext(), new RouteData(), controller);
                result = (JsonResult)controller.DeleteASyncPolicy(new DefaultActiveSyncPolicyModel { PolicyName = "Sales-Phones", ServerType = 3 });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /exchange/3/activesync-policies", "DELETE /exchange/3/activesync-policies/Sales-Phones", "GET /exchange/3/activesync-policies" }, requests);
            Assert.Equal(expected, result.Data);
        }

        [Theory]
        [InlineData(false, "POST", "{\"ErrorCode\":\"The ActiveSync policy Sales-Phones exists already or has no name\"}", "The ActiveSync policy Sales-Phones exists already or has no name")]
        [InlineData(false, "POST", "{\"Errors\":[\"The Name field is required.\"]}", "The Name field is required.")]
        [InlineData(true, "PUT", "{\"Message\":\"ActiveSync policy changed\"}", 2)]
        public void A_policy_is_added_from_the_Add_form_and_updated_from_the_Edit_form(bool isUpdate, string verb, string answered, object expected)
        {
            var requests = new List<string>();
            JsonResult result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    foreach (var answer in new[] { Both, answered, Both })
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                        var body = Encoding.UTF8.GetBytes(answer);
                        context.Response.StatusCode = answer.Contains("Error") ? 400 : 200;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                var controller = new ExgConfController();
                controller.ControllerContext = new ControllerContext(new SignedInContext(), new RouteData(), controller);
                result = (JsonResult)controller.AddASyncPolicy(new ActiveSyncPolicyModel { PolicyName = "Sales-Phones", ServerType = 3, IsUpdate = isUpdate });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(verb + " /exchange/3/activesync-policies", requests[1]);
            Assert.Equal(expected, result.Data);
        }

        [Fact]
        public void An_organization_s_ad_sync_is_switched_at_its_route_and_a_refusal_answered_as_one()
        {
            string request = null;
            JsonResult result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + "|" + new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
                    var body = Encoding.UTF8.GetBytes("{\"ErrorCode\":\"There is no such organization.\"}");
                    context.Response.StatusCode = 400;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });

                var controller = new ExgConfController();
                controller.ControllerContext = new ControllerContext(new SignedInContext(), new RouteData(), controller);
                result = controller.UpdateADSyncStatus(9, true);
                Assert.True(server.Wait(10000));
            }

            Assert.StartsWith("PUT /exchange/organizations-settings/9/ad-sync|", request);
            Assert.Contains("\"IsADSync\":true", request);
            Assert.False(((BRARENEX.Web.Models.Shared.StatusModel)result.Data).IsSuccess);
        }

        [Fact]
        public void A_public_folder_mailbox_is_added_on_the_database_named_on_the_form()
        {
            var requests = new List<string>();
            JsonResult result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    // the add, then the role's public folder mailboxes and mailbox databases
                    foreach (var answer in new[] { "{}", "{\"PfMailboxes\":[{\"PfMailboxName\":\"PF1\"}]}", "{\"MailboxDatabases\":[{\"MailboxDatabaseName\":\"DB 03\"}]}" })
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + "|" + new System.IO.StreamReader(context.Request.InputStream).ReadToEnd());
                        var body = Encoding.UTF8.GetBytes(answer);
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                var controller = new ExgConfController();
                controller.ControllerContext = new ControllerContext(new SignedInContext(), new RouteData(), controller);
                result = (JsonResult)controller.AddPfMailbox(new BRARENEX.Web.Models.Exchange.ExchangePfMailboxModel { ServerRoleId = 3, PfMailboxName = "PF1", MailboxDatabase = "DB 03" });
                Assert.True(server.Wait(10000));
            }

            Assert.StartsWith("POST /exchange/3/public-folder-mailboxes|", requests[0]);
            Assert.Contains("\"MailboxDatabase\":\"DB 03\"", requests[0]);
            Assert.Equal(1, result.Data);
        }

        [Fact]
        public void A_mailbox_database_the_back_end_refuses_is_answered_with_its_reason()
        {
            string request = null;
            JsonResult result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                    var body = Encoding.UTF8.GetBytes("{\"Errors\":[\"The DatabasePath field is required.\",\"The LogFolderPath field is required.\"]}");
                    context.Response.StatusCode = 400;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });

                var controller = new ExgConfController();
                controller.ControllerContext = new ControllerContext(new SignedInContext(), new RouteData(), controller);
                result = (JsonResult)controller.AddMailStore(new BRARENEX.Web.Models.Exchange.ExgAddMailboxDatabaseModel { ServerRoleId = 3, MailboxDatabaseName = "DB 03" });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("POST /exchange/3/mailbox-databases", request);
            Assert.Equal("The DatabasePath field is required. The LogFolderPath field is required.", result.Data);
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
