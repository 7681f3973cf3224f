using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Exchange;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's mailboxes of an Exchange organization through ExgMailboxServiceClient to a listener standing in
    /// for the back end's exchange/mailboxes routes: a mailbox added (after the form's checks against the
    /// organization's mailboxes), listed and deleted; its settings pages.
    /// </summary>
    public class ExgMailboxControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_mailbox_is_added_listed_and_deleted()
        {
            var requests = new List<string>();
            const string ann = "{\"MailboxId\":9,\"OrganizationId\":3,\"DisplayName\":\"Ann Lee\",\"UserPrincipalName\":\"ann@fabrikam.example\",\"MailboxType\":\"UserMailbox\"}";
            var mailboxes = "[]";
            ActionResult added, overQuota, bulkOverQuota;
            PartialViewResult listed;
            JsonResult deleted, disabled;
            ViewResult dashboard;
            var adder = Controller();
            using (Listen(requests, request =>
            {
                if (request == "POST /exchange/mailboxes")
                    mailboxes = "[" + ann + "]";
                return request == "GET /exchange/mailboxes" ? "{\"Mailboxes\":" + mailboxes + ",\"TotalRecords\":1}"
                    : request == "POST /exchange/mailboxes" || request == "GET /exchange/mailboxes/9" ? ann
                    : request == "DELETE /exchange/mailboxes/9" ? "{\"Message\":\"Success\"}"
                    : request == "GET /exchange/mailboxes/9/litigation-hold" ? "{\"LitigationHoldEnabled\":true}"
                    // the owner's plans allow one mailbox
                    : request == "GET /organizations/3" ? "{\"OrganizationId\":3,\"OwnerId\":4}"
                    : request == "GET /reports/quota" ? "{\"ReportResources\":[{\"ResourceName\":\"ExchangeMailboxes\",\"AllocatedQty\":1}]}" : "{}";
            }))
            {
                added = adder.AddMailbox(new ExgMailboxModel
                {
                    OrganizationId = 3, Office365OrganizationMSOLId = "", MailboxType = "UserMailbox", DisplayName = "Ann Lee", FirstName = "Ann",
                    DomainAndDisplayName = "ann@fabrikam.example", MailDomainName = "fabrikam.example", Password = "Secret-12ab", ConfirmPassword = "Secret-12ab"
                });
                overQuota = Controller().AddMailbox(new ExgMailboxModel
                {
                    OrganizationId = 3, Office365OrganizationMSOLId = "", MailboxType = "UserMailbox", DisplayName = "Bo Lee",
                    DomainAndDisplayName = "bo@fabrikam.example", MailDomainName = "fabrikam.example", Password = "Secret-12ab", ConfirmPassword = "Secret-12ab"
                });
                // a bulk row past the plan's one mailbox is refused as the single add is
                bulkOverQuota = Controller().SaveBulkMailbox(new ExgBulkMailboxesModel { OrganizationId = 3, ExgBulkMailBoxes = new List<ExgBulkMailboxModel> { new ExgBulkMailboxModel { DomainAndDispayName = "cy@fabrikam.example" } } });
                listed = Controller().ListMailboxes(new ExgMailboxSearchModel { OrganizationId = 3 });
                dashboard = (ViewResult)Controller().MailboxDashboard(9);
                deleted = (JsonResult)Controller().DeleteMailbox(9);
                // the back end's answer to a change carries no success flag: its 200 is the success
                disabled = (JsonResult)Controller().EnDisableMailbox(9, true);
            }

            // the organization's mailboxes are shown again, the new one among them
            Assert.Equal("Index", Assert.IsType<RedirectToRouteResult>(added).RouteValues["action"]);
            Assert.Equal(SiteKeys.AddedMessage, adder.TempData["InformationMessage"]);
            var post = Assert.Single(requests, r => r.StartsWith("POST /exchange/mailboxes {"));
            Assert.Contains("\"DisplayName\":\"Ann Lee\"", post);
            Assert.Contains("\"UserName\":\"ann\"", post);
            Assert.Contains("\"FirstName\":\"Ann\"", post);
            Assert.Contains("mailbox limit set for the Organization - 1", ((ViewResult)overQuota).ViewData.ModelState["General"].Errors[0].ErrorMessage);
            Assert.Contains("mailbox limit set for the Organization - 1", ((ViewResult)bulkOverQuota).ViewData.ModelState["General"].Errors[0].ErrorMessage);
            Assert.DoesNotContain(requests, r => r.StartsWith("POST /exchange/mailboxes/bulk"));

            Assert.Equal("_listExgMboxs", listed.ViewName);
            Assert.Equal("Ann Lee", Assert.Single(((ExgMailboxesModel)listed.Model).Mailboxes).DisplayName);

            Assert.True(((ExchangeMailboxDashboardModel)dashboard.Model).MailboxDetails.MailboxLitigationHoldEnabled);
            Assert.Contains("DELETE /exchange/mailboxes/9", requests);
            Assert.Equal(1, deleted.Data.GetType().GetProperty("Status").GetValue(deleted.Data));
            Assert.Contains(requests, r => r.StartsWith("PUT /exchange/mailboxes/9/enable-disable {"));
            Assert.Equal(1, disabled.Data.GetType().GetProperty("Status").GetValue(disabled.Data));
        }

        [Fact]
        public void A_mailbox_its_archive_ActiveSync_and_addresses_are_changed_only_on_a_post_with_its_token_and_the_rights()
        {
            foreach (var action in new[] { "DeleteMailbox", "EnDisableMailbox", "EnDisableArchiveMailbox", "SetASyncSettings", "AddUserMailboxEmailAddresses", "DeleteUserMailboxEmailAddresses", "SetPrimaryEmailAddresses" })
            {
                Assert.Null(ServedAction.For(typeof(ExgMailboxController), action, "GET"));
                var posted = ServedAction.For(typeof(ExgMailboxController), action, "POST");
                Assert.True(posted.IsDefined(typeof(ValidateAntiForgeryTokenAttribute), true));
                Assert.True(posted.IsDefined(typeof(BRARENEX.Web.Attributes.ActionFilter.ValidateRightsAttribute), true));
            }
        }

        [Fact]
        public void A_forwarding_address_is_sent_a_litigation_hold_shows_its_duration_and_comment_a_refused_general_save_and_an_address_in_use_their_reasons()
        {
            var requests = new List<string>();
            ViewResult forwarded, held, refused;
            var general = Controller();
            var adder = Controller();
            using (Listen(requests, request => request == "PUT /exchange/mailboxes/9/general-properties" ? "{\"Errors\":[\"The State field is required.\"]}"
                : request == "POST /exchange/mailboxes" ? "{\"CommandStatus\":{\"IsPSError\":true,\"PSErrorMessage\":\"A mailbox with this user principal name already exists.\"}}"
                : request == "GET /exchange/mailboxes/9/litigation-hold" ? "{\"MailboxId\":9,\"LitigationHoldDuration\":\"30\",\"RetentionComment\":\"Audit\"}" : "{}"))
            {
                forwarded = (ViewResult)Controller().SaveUserMailboxEmailForwarding(new UserMailboxRecipientsModel { Guid = 9, SelectedEmailAddress = new List<string> { "bob@fabrikam.example" } });
                held = (ViewResult)Controller().EditLitigationHold(9);
                refused = (ViewResult)general.SaveUserMailboxGeneralProperties(new UpdateUserMailboxGeneralPropertiesModel { MailboxId = 9, OrganizationId = 3, Office365OrganizationMSOLId = "", DisplayName = "Ann" });
                adder.AddMailbox(new ExgMailboxModel { OrganizationId = 3, Office365OrganizationMSOLId = "", MailboxType = "UserMailbox", DisplayName = "Ann", DomainAndDisplayName = "ann@fabrikam.example", Password = "Secret-12ab", ConfirmPassword = "Secret-12ab" });
            }

            Assert.Equal("ChangeManageClientPermission", forwarded.ViewName);
            Assert.Contains(requests, r => r.StartsWith("PUT /exchange/mailboxes/9/forwarding") && r.Contains("\"ForwardingAddress\":\"bob@fabrikam.example\""));
            Assert.Equal("30", ((ExgMailboxLitigationHoldModel)held.Model).LitigationHoldDuration);
            Assert.Equal("Audit", ((ExgMailboxLitigationHoldModel)held.Model).RetentionComment);
            Assert.Equal("EditUserMailboxGeneralProperties", refused.ViewName);
            Assert.Equal("The State field is required.", general.ViewBag.ErrorMessage);
            Assert.Equal("ann@fabrikam.example: A mailbox with this user principal name already exists.", adder.ViewBag.InformationMessage);
        }

        [Fact]
        public void Bulk_mailboxes_saved_to_create_or_update_are_sent_with_that_edit_status()
        {
            var requests = new List<string>();
            var controller = new ExgMailboxController();
            controller.ControllerContext = new ControllerContext(new CreateOrUpdateContext(), new RouteData(), controller);
            using (Listen(requests, request => "{}"))
            {
                controller.SaveBulkMailbox(new ExgBulkMailboxesModel { OrganizationId = 3, ExgBulkMailBoxes = new List<ExgBulkMailboxModel> { new ExgBulkMailboxModel { DomainAndDispayName = "cy@fabrikam.example" } } });
            }

            Assert.Contains("\"ExchEditStatus\":3", Assert.Single(requests, r => r.StartsWith("POST /exchange/mailboxes/bulk {")));
        }

        /// <summary>
        /// A listener standing in for the back end while it lives: it records each request (method, path, body)
        /// and answers the body given for its method and path; an answer of model errors or of a refused command with 400.
        /// </summary>
        private static HttpListener Listen(List<string> requests, Func<string, string> answer)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(BackEnd);
            listener.Start();
            Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        var listened = listener.GetContext();
                        var request = listened.Request.HttpMethod + " " + listened.Request.Url.AbsolutePath;
                        using (var reader = new StreamReader(listened.Request.InputStream))
                        {
                            requests.Add((request + " " + reader.ReadToEnd()).Trim());
                        }
                        var answered = answer(request);
                        var body = Encoding.UTF8.GetBytes(answered);
                        listened.Response.StatusCode = answered.StartsWith("{\"Errors\"") || answered.StartsWith("{\"CommandStatus\"") ? 400 : 200;
                        listened.Response.ContentType = "application/json";
                        listened.Response.OutputStream.Write(body, 0, body.Length);
                        listened.Response.Close();
                    }
                }
                catch (Exception exception) when (exception is HttpListenerException || exception is ObjectDisposedException || exception is InvalidOperationException)
                {
                }
            });
            return listener;
        }

        private static ExgMailboxController Controller()
        {
            var controller = new ExgMailboxController();
            controller.ControllerContext = new ControllerContext(new SignedInContext(), new RouteData(), controller);
            return controller;
        }

        /// <summary>
        /// A request of the signed-in host administrator: its session and an empty query.
        /// </summary>
        private class SignedInContext : HttpContextBase
        {
            private readonly SessionState _session = new SessionState();

            public SignedInContext()
            {
                _session["LoginedUserId"] = 1;
                _session["UserName"] = "admin";
            }

            public override HttpSessionStateBase Session => _session;

            public override HttpRequestBase Request { get; } = new EmptyRequest();
        }

        private class EmptyRequest : HttpRequestBase
        {
            public override string this[string key] => null;
            public override Uri Url => new Uri("http://panel/ExgMailbox/SaveBulkMailbox");
        }

        private class CreateOrUpdateContext : SignedInContext
        {
            public override HttpRequestBase Request { get; } = new CreateOrUpdateRequest();
        }

        private class CreateOrUpdateRequest : EmptyRequest
        {
            public override Uri Url => new Uri("http://panel/ExgMailbox/SaveBulkMailbox?mode=CreateOrUpdateMailBox");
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
