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
    /// organization's mailboxes), listed and deleted.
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
            ActionResult added;
            PartialViewResult listed;
            JsonResult deleted, disabled;
            var adder = Controller();
            using (var listener = new HttpListener())
            {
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
                            if (request == "POST /exchange/mailboxes")
                                mailboxes = "[" + ann + "]";
                            var answer = request == "GET /exchange/mailboxes" ? "{\"Mailboxes\":" + mailboxes + ",\"TotalRecords\":1}"
                                : request == "POST /exchange/mailboxes" || request == "GET /exchange/mailboxes/9" ? ann
                                : request == "DELETE /exchange/mailboxes/9" ? "{\"Message\":\"Success\"}" : "{}";
                            var body = Encoding.UTF8.GetBytes(answer);
                            listened.Response.ContentType = "application/json";
                            listened.Response.OutputStream.Write(body, 0, body.Length);
                            listened.Response.Close();
                        }
                    }
                    catch (Exception exception) when (exception is HttpListenerException || exception is ObjectDisposedException || exception is InvalidOperationException)
                    {
                    }
                });

                added = adder.AddMailbox(new ExgMailboxModel
                {
                    OrganizationId = 3, Office365OrganizationMSOLId = "", MailboxType = "UserMailbox", DisplayName = "Ann Lee",
                    DomainAndDisplayName = "ann@fabrikam.example", MailDomainName = "fabrikam.example", Password = "Secret-12ab", ConfirmPassword = "Secret-12ab"
                });
                listed = Controller().ListMailboxes(new ExgMailboxSearchModel { OrganizationId = 3 });
                deleted = (JsonResult)Controller().DeleteMailbox(9);
                // the back end's answer to a change carries no success flag: its 200 is the success
                disabled = (JsonResult)Controller().EnDisableMailbox(9, true);
            }

            Assert.IsType<EmptyResult>(added);
            Assert.Equal(SiteKeys.AddedMessage, adder.TempData["InformationMessage"]);
            var post = Assert.Single(requests, r => r.StartsWith("POST /exchange/mailboxes {"));
            Assert.Contains("\"DisplayName\":\"Ann Lee\"", post);
            Assert.Contains("\"UserName\":\"ann\"", post);

            Assert.Equal("_listExgMboxs", listed.ViewName);
            Assert.Equal("Ann Lee", Assert.Single(((ExgMailboxesModel)listed.Model).Mailboxes).DisplayName);

            Assert.Contains("DELETE /exchange/mailboxes/9", requests);
            Assert.Equal(1, deleted.Data.GetType().GetProperty("Status").GetValue(deleted.Data));
            Assert.Contains(requests, r => r.StartsWith("PUT /exchange/mailboxes/9/enable-disable {"));
            Assert.Equal(1, disabled.Data.GetType().GetProperty("Status").GetValue(disabled.Data));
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
