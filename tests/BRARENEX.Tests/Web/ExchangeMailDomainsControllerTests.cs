using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Exchange;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's mail domains of an Exchange organization through ExgMailDomainServiceClient to a
    /// listener standing in for the back end's exchange/mail-domains routes: the list asked for the
    /// organization, the organization read before an add, a domain added, a name already kept refused as not unique, a domain deleted
    /// (its organization read first, for the page to go back to).
    /// </summary>
    public class ExchangeMailDomainsControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void Mail_domains_are_listed_added_refused_when_kept_and_deleted()
        {
            var requests = new List<string>();
            PartialViewResult list;
            ActionResult added, refused, deleted;
            string addedMessage, refusedMessage, deletedMessage;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"ExchangeMailDomains\":[{\"MailDomainId\":7,\"MailDomain\":\"contoso.example\",\"OrganizationId\":3,\"IsDisabled\":false}],\"TotalRecords\":1}"),
                    new KeyValuePair<int, string>(200, "{\"OrganizationId\":3,\"SystemName\":\"contoso\"}"),
                    new KeyValuePair<int, string>(201, "{\"IsSuccess\":true,\"MailDomainId\":8,\"MailDomain\":\"fabrikam.example\"}"),
                    new KeyValuePair<int, string>(200, "{\"OrganizationId\":3,\"SystemName\":\"contoso\"}"),
                    new KeyValuePair<int, string>(400, "{\"IsSuccess\":false,\"ErrorCode\":\"Domain is not available\",\"Message\":\"Domain is not available\"}"),
                    new KeyValuePair<int, string>(200, "{\"MailDomainId\":7,\"MailDomain\":\"contoso.example\",\"OrganizationId\":3}"),
                    new KeyValuePair<int, string>(200, "{\"IsSuccess\":true}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            requests.Add((context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + reader.ReadToEnd()).Trim());
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                list = new ExchangeMailDomainsController().ListMailDomains(new ExchangeMailDomainSearchModel { OrganizationId = 3 });
                var controller = new ExchangeMailDomainsController();
                added = controller.AddNewMailDomain(new ExchangeMailDomainModel { OrganizationId = 3, MailDomain = "fabrikam.example", MailDomainType = "customer" }, new FormCollection());
                addedMessage = (string)controller.TempData["Message"];
                controller = new ExchangeMailDomainsController();
                refused = controller.AddNewMailDomain(new ExchangeMailDomainModel { OrganizationId = 3, MailDomain = "contoso.example" }, new FormCollection());
                refusedMessage = (string)controller.TempData["Message"];
                controller = new ExchangeMailDomainsController();
                deleted = controller.DeleteMailDomain(7);
                deletedMessage = (string)controller.TempData["Message"];
                Assert.True(server.Wait(10000));
            }

            Assert.StartsWith("GET /exchange/mail-domains?OrganizationId=3&", requests[0]);
            Assert.Equal("GET /organizations/3", requests[1]);
            Assert.StartsWith("POST /exchange/mail-domains {", requests[2]);
            Assert.Contains("\"MailDomain\":\"fabrikam.example\"", requests[2]);
            Assert.Equal("GET /exchange/mail-domains/7", requests[5]);
            Assert.Equal("DELETE /exchange/mail-domains/7", requests[6]);
            var listed = Assert.Single(((ExchangeMailDomainSearchModel)list.Model).ExgMailDomains);
            Assert.Equal("contoso.example", listed.MailDomain);
            Assert.Equal(1, ((ExchangeMailDomainSearchModel)list.Model).GridSettings.PagerSetting.TotalItemCount);
            Assert.Equal("The mail domain was added.", addedMessage);
            Assert.Equal("The mail domain is already in use.", refusedMessage);
            Assert.Equal("The mail domain was changed.", deletedMessage);
            Assert.Equal(3, ((RedirectToRouteResult)deleted).RouteValues["organizationId"]);
            Assert.Equal("Index", ((RedirectToRouteResult)added).RouteValues["action"]);
            Assert.Equal("Index", ((RedirectToRouteResult)refused).RouteValues["action"]);
        }

        [Fact]
        public void A_mail_domain_is_deleted_or_switched_only_on_a_post_with_its_token_and_the_rights()
        {
            foreach (var action in new[] { "DeleteMailDomain", "EnableDisableMailDomain" })
            {
                Assert.Null(ServedAction.For(typeof(ExchangeMailDomainsController), action, "GET"));
                var posted = ServedAction.For(typeof(ExchangeMailDomainsController), action, "POST");
                Assert.True(posted.IsDefined(typeof(ValidateAntiForgeryTokenAttribute), true));
                Assert.True(posted.IsDefined(typeof(BRARENEX.Web.Attributes.ActionFilter.ValidateRightsAttribute), true));
            }
        }
    }
}
