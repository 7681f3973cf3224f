using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Office365;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Office 365 mail domains through Office365MailDomainsServiceClient to a listener standing in for the
    /// back end's office365/mail-domains routes: a domain added to an organization the user may act for, one without a
    /// name shown again, one verified and one deleted.
    /// </summary>
    public class Office365MailDomainsControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";
        private const string Organizations = "{\"Organizations\":[{\"OrganizationId\":3,\"SystemName\":\"contoso\",\"OwnerId\":1}],\"TotalRecords\":1}";

        [Fact]
        public void A_domain_is_added_one_without_a_name_shown_again_one_verified_and_one_deleted()
        {
            var requests = new List<string>();
            ActionResult added, refused, verified, deleted;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, Organizations),
                    new KeyValuePair<int, string>(201, "{\"MailDomainId\":5,\"MailDomain\":\"contoso.example\",\"OrganizationId\":3}"),
                    new KeyValuePair<int, string>(200, Organizations),
                    new KeyValuePair<int, string>(200, Organizations),
                    new KeyValuePair<int, string>(200, Organizations),
                    new KeyValuePair<int, string>(200, "{\"Message\":\"The operation was completed successfully.\"}"),
                    new KeyValuePair<int, string>(200, "{\"MaildomainId\":5,\"MailDomain\":\"contoso.example\",\"OrganizationId\":3}"),
                    new KeyValuePair<int, string>(200, Organizations),
                    new KeyValuePair<int, string>(200, "{\"Message\":\"The operation was completed successfully.\"}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + reader.ReadToEnd().Contains("\"MailDomain\":\"contoso.example\""));
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                added = Controller().AddMailDomain(new Office365MailDomainModel { OrganizationId = 3, MailDomain = "contoso.example" });
                var refusedController = Controller();
                refusedController.ModelState.AddModelError("MailDomain", "The mail domain is required.");
                refused = refusedController.AddMailDomain(new Office365MailDomainModel { OrganizationId = 3 });
                verified = Controller().VerifyMailDomain(new Office365MailDomainVerificationModel { Id = 5, OrganizationId = 3, IsCMMCStatus = 2 });
                deleted = Controller().DeleteMailDomain(5);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[]
            {
                "GET /office365/organizations False", "POST /office365/mail-domains True", "GET /office365/organizations False", "GET /office365/organizations False",
                "GET /office365/organizations False", "PUT /office365/mail-domains/5 False", "GET /office365/mail-domains/5/dnsrecord False",
                "GET /office365/organizations False", "DELETE /office365/mail-domains/5 False"
            }, requests);
            Assert.Equal(3, Assert.IsType<RedirectToRouteResult>(added).RouteValues["organizationId"]);
            var shown = Assert.IsType<ViewResult>(refused);
            Assert.Equal("_Add", shown.ViewName);
            Assert.Equal("The mail domain is required.", ((Office365MailDomainModel)shown.Model).ErrorDesc);
            Assert.Equal("Index", Assert.IsType<RedirectToRouteResult>(verified).RouteValues["action"]);
            Assert.Equal(3, Assert.IsType<RedirectToRouteResult>(deleted).RouteValues["organizationId"]);
        }

        [Fact]
        public void The_first_verify_step_shows_the_TXT_record_to_add_and_asks_for_the_last_step()
        {
            ActionResult shown;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, Organizations),
                    new KeyValuePair<int, string>(200, "{\"MaildomainId\":6,\"MailDomain\":\"contoso.example\",\"OrganizationId\":3,\"DnsTxtRecord\":\"MS=ms41234\"}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                shown = Controller().VerifyMailDomain(new Office365MailDomainVerificationModel { Id = 6, OrganizationId = 3, DomainName = "contoso.example", IsCMMCStatus = 0 });
                Assert.True(server.Wait(10000));
            }

            // the record was lost in a redirect to the list
            var model = (Office365MailDomainVerificationModel)Assert.IsType<ViewResult>(shown).Model;
            Assert.Equal("MS=ms41234", model.DnsTxtRecord);
            Assert.Equal(2, model.IsCMMCStatus);
        }

        [Fact]
        public void A_verify_the_back_end_refuses_with_its_message_alone_shows_that_message()
        {
            ActionResult refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, Organizations),
                    new KeyValuePair<int, string>(404, "\"The mail server holds no such mail domain.\"")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                refused = Controller().VerifyMailDomain(new Office365MailDomainVerificationModel { Id = 6, OrganizationId = 3, IsCMMCStatus = 2 });
                Assert.True(server.Wait(10000));
            }

            // the answer, a bare string, was a 500 (it was read as a status)
            var shown = Assert.IsType<ViewResult>(refused);
            Assert.Equal("The mail server holds no such mail domain.", ((Office365MailDomainVerificationModel)shown.Model).ErrorDesc);
        }

        [Fact]
        public void A_domain_is_deleted_only_on_a_post_with_its_token()
        {
            Assert.Null(ServedAction.For(typeof(Office365MailDomainsController), "DeleteMailDomain", "GET"));
            Assert.True(ServedAction.For(typeof(Office365MailDomainsController), "DeleteMailDomain", "POST").IsDefined(typeof(ValidateAntiForgeryTokenAttribute), true));
        }

        private static Office365MailDomainsController Controller()
        {
            var controller = new Office365MailDomainsController();
            controller.ControllerContext = new ControllerContext(new SignedIn(), new RouteData(), controller);
            return controller;
        }

        /// <summary>
        /// A request of a signed-in user (no session kept).
        /// </summary>
        private class SignedIn : HttpContextBase
        {
        }
    }
}
