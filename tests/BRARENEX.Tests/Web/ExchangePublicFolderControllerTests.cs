using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Common;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Exchange;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's public folders of an Exchange organization through ExchangePublicFolderServiceClient to a
    /// listener standing in for the back end's exchange/public-folders and exchange/mailboxes routes: the list
    /// read from the answer's Results, a folder added in the domain of the organization's mailbox (on to its
    /// permissions), a nameless one refused and shown again with the refusal, a user given a right (the one held
    /// before read from the folder's permissions), a sender accepted, and a folder deleted.
    /// </summary>
    public class ExchangePublicFolderControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void Folders_are_listed_one_added_a_nameless_one_refused_a_right_given_and_one_deleted()
        {
            var requests = new List<string>();
            PartialViewResult list, deleted;
            ActionResult added, refused, permitted, accepted;
            const string mailboxes = "{\"Mailboxes\":[{\"MailboxId\":1,\"DisplayName\":\"Anna\",\"PrimarySMTPAddress\":\"anna@fabrikam.example\"}],\"TotalRecords\":1}";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"IsError\":false,\"TotalCount\":1,\"Results\":[{\"PublicFolderId\":4,\"PFName\":\"sales\",\"DisplayName\":\"Sales\",\"EmailID\":\"sales@fabrikam.example\"}]}"),
                    new KeyValuePair<int, string>(200, mailboxes),
                    new KeyValuePair<int, string>(201, "{\"CrudOperationType\":1,\"Results\":{\"PublicFolderId\":4,\"PFName\":\"sales\"}}"),
                    new KeyValuePair<int, string>(200, mailboxes),
                    new KeyValuePair<int, string>(400, "{\"Message\":\"The request is invalid.\",\"ModelState\":{\"input.PFName\":[\"The PFName field is required.\"]}}"),
                    new KeyValuePair<int, string>(200, "{\"Results\":{\"PFUsersList\":[{\"UserName\":\"Default\",\"Permission\":\"Author\"}]}}"),
                    new KeyValuePair<int, string>(200, "{\"Results\":{}}"),
                    new KeyValuePair<int, string>(200, "{\"Results\":{\"ExchangeRecipients\":[]}}"),
                    new KeyValuePair<int, string>(200, ""),
                    new KeyValuePair<int, string>(200, "{\"CrudOperationType\":3,\"Results\":{}}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var listened = listener.GetContext();
                        using (var reader = new StreamReader(listened.Request.InputStream))
                        {
                            requests.Add((listened.Request.HttpMethod + " " + listened.Request.Url.PathAndQuery + " " + reader.ReadToEnd()).Trim());
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        listened.Response.StatusCode = answer.Key;
                        listened.Response.ContentType = "application/json";
                        listened.Response.OutputStream.Write(body, 0, body.Length);
                        listened.Response.Close();
                    }
                });

                var lister = Controller();
                list = lister.ListPublicFolders(new ExchangePublicFolderSearchModel { OrganizationId = 3 });
                added = Controller().AddPublicFolder(new ExchangePublicFolderModel { OrganizationId = 3, PFName = "sales", DisplayName = "Sales" });
                refused = Controller().AddPublicFolder(new ExchangePublicFolderModel { OrganizationId = 3, DisplayName = "Nameless" });
                permitted = Controller().SavePublicFolderPermissions(new ExchangePfUserModel { PublicFolderId = 4, ClientEmailAddress = "Default", NewAccessRight = "Reviewer" });
                accepted = Controller().SavePublicFolderAcceptedSenders(new UserMailboxRecipientsModel { PublicFolderId = 4, SelectedIds = new List<string> { "anna@fabrikam.example" } });
                deleted = (PartialViewResult)Controller().DeletePublicFolder(4);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("GET /exchange/public-folders?OrganizationId=3&PageNumber=1&PageSize=10", requests[0]);
            Assert.Equal("ListExchangePublicFolders", list.ViewName);
            Assert.Equal(new[] { "sales" }, ((ExchangePublicFoldersModel)list.ViewData["PublicFolders"]).PFList.Select(f => f.PFName));

            Assert.StartsWith("GET /exchange/mailboxes?", requests[1]);
            Assert.Contains("OrganizationId=3", requests[1]);
            Assert.StartsWith("POST /exchange/public-folders {", requests[2]);
            Assert.Contains("\"MailDomainName\":\"fabrikam.example\"", requests[2]);
            var permissions = Assert.IsType<RedirectToRouteResult>(added);
            Assert.Equal("SetPublicFolderPermissions", permissions.RouteValues["action"]);
            Assert.Equal(4, permissions.RouteValues["publicFolderId"]);

            var refusal = Assert.IsType<ViewResult>(refused);
            Assert.Equal("AddExchangePublicFolder", refusal.ViewName);
            Assert.Equal("Nameless", ((ExchangePublicFolderModel)refusal.Model).DisplayName);
            Assert.True(((List<Notification>)refusal.ViewData["Notifications"]).Single().IsError);
            Assert.Equal("The request is invalid.", ((List<Notification>)refusal.ViewData["Notifications"]).Single().Message);

            Assert.Equal("GET /exchange/public-folders/4/permissions", requests[5]);
            Assert.StartsWith("PUT /exchange/public-folders/4/permissions {", requests[6]);
            Assert.Contains("\"NewAccessRight\":\"Reviewer\",\"PublicFolderId\":4,\"ClientEmailAddress\":\"Default\"", requests[6]);
            Assert.Contains("\"OldAccessRight\":\"Author\"", requests[6]);
            Assert.Contains("Error = False", ((JsonResult)permitted).Data.ToString());

            Assert.Equal("PUT /exchange/public-folders/4/accepted-senders {\"PublicFolderId\":4,\"ExchangeRecipients\":[{\"EmailAddress\":\"anna@fabrikam.example\"}]}", requests[8]);
            Assert.False(((List<Notification>)((PartialViewResult)accepted).ViewData["Notifications"]).Single().IsError);

            Assert.Equal("DELETE /exchange/public-folders/4", requests[9]);
            Assert.Equal("_Notification", deleted.ViewName);
            Assert.False(((List<Notification>)deleted.ViewData["Notifications"]).Single().IsError);
        }

        [Fact]
        public void The_address_form_posts_the_folders_organization_and_lists_the_addresses_the_back_end_holds()
        {
            PartialViewResult form, listed;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                // the folder, then its addresses, as the back end answers them (in Results)
                var server = Task.Run(() =>
                {
                    foreach (var answer in new[] { "{\"Results\":{\"PublicFolderId\":4,\"OrganizationId\":3}}",
                        "{\"Results\":{\"EmailAddresses\":[{\"EmailAddress\":\"sales@fabrikam.example\",\"IsPrimary\":true},{\"EmailAddress\":\"info@fabrikam.example\"}],\"RecipientId\":4}}" })
                    {
                        var response = listener.GetContext().Response;
                        var body = Encoding.UTF8.GetBytes(answer);
                        response.ContentType = "application/json";
                        response.OutputStream.Write(body, 0, body.Length);
                        response.Close();
                    }
                });
                form = (PartialViewResult)Controller().EditPublicFolderEmailAddresses(4);
                listed = Controller().ListPublicFolderEmailAddresses(4);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(3, form.ViewData["OrganizationId"]);
            Assert.Equal(new[] { "sales@fabrikam.example", "info@fabrikam.example" }, ((ExchangePublicFolderModel)listed.Model).ExchangePublicFolderEmailAddress.Select(a => a.EmailAddress));
        }

        [Fact]
        public void A_folder_is_deleted_or_switched_and_its_addresses_changed_only_on_a_post_with_its_token_and_the_rights()
        {
            foreach (var action in new[] { "DeletePublicFolder", "EnDisablePublicFolder", "AddPublicFolderEmailAddresses", "DeletePublicFolderEmailAddresses" })
            {
                Assert.Null(ServedAction.For(typeof(ExchangePublicFolderController), action, "GET"));
                var posted = ServedAction.For(typeof(ExchangePublicFolderController), action, "POST");
                Assert.True(posted.IsDefined(typeof(ValidateAntiForgeryTokenAttribute), true));
                Assert.True(posted.IsDefined(typeof(BRARENEX.Web.Attributes.ActionFilter.ValidateRightsAttribute), true));
            }
        }

        private static ExchangePublicFolderController Controller()
        {
            var controller = new ExchangePublicFolderController();
            controller.ControllerContext = new ControllerContext(new SignedInContext(), new RouteData(), controller);
            return controller;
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
