using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Controllers;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's mail domains through MailDomainServiceClient and DnsServiceClient to a listener standing in for
    /// the back end: a mail domain deleted with its DNS zone.
    /// </summary>
    public class MailDomainControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_mail_domain_deleted_with_its_dns_zone_takes_the_zone_of_its_name()
        {
            var requests = new List<string>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<string>(new[]
                {
                    "{\"MailDomainId\":7,\"MailDomainName\":\"shop.example\"}", "{}",
                    "{\"DnsZones\":[{\"DnsZoneId\":9,\"DnsZoneName\":\"shop.example\"}],\"TotalRecords\":1}", "{\"Deleted\":true}"
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                        var body = Encoding.UTF8.GetBytes(answers.Dequeue());
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                var controller = new MailDomainController();
                controller.ControllerContext = new ControllerContext(new SignedIn(), new RouteData(), controller);
                controller.DeleteMailDomain(7, true);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /mail-domains/7", "DELETE /mail-domains/7", "GET /dns-zones", "DELETE /dns-zones/9" }, requests);
        }

        [Fact]
        public void A_mailbox_address_list_or_domain_is_deleted_only_on_a_post_with_its_token_and_the_rights()
        {
            foreach (var action in new[] { "DeleteMailBox", "DeleteEmailAddress", "DeleteDistributionList", "DeleteMailDomain" })
            {
                Assert.Null(ServedAction.For(typeof(MailDomainController), action, "GET"));
                var posted = ServedAction.For(typeof(MailDomainController), action, "POST");
                Assert.True(posted.IsDefined(typeof(ValidateAntiForgeryTokenAttribute), true));
                Assert.True(posted.IsDefined(typeof(BRARENEX.Web.Attributes.ActionFilter.ValidateRightsAttribute), true));
            }
        }

        private class SignedIn : HttpContextBase
        {
        }
    }
}
