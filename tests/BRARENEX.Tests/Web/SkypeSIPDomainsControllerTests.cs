using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Shared;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's SIP domains page, through SkypeSIPDomainsServiceClient to a listener standing in for the
    /// back end's skype/sip-domains routes.
    /// </summary>
    public class SkypeSIPDomainsControllerTests
    {
        [Fact]
        public void A_delete_names_the_domains_organization_and_a_refusal_answers_its_reason()
        {
            string asked = null;
            StatusModel refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:18582/");
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    asked = context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery;
                    var body = Encoding.UTF8.GetBytes("\"SipDomainID doesn't belong to the User Organization\"");
                    context.Response.StatusCode = 400;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                refused = (StatusModel)((JsonResult)new SkypeSIPDomainsController().DeleteSIPDomain(4, 9)).Data;
                Assert.True(server.Wait(10000));
            }
            Assert.Equal("DELETE /skype/sip-domains/4?OrganizationId=9", asked);
            Assert.False(refused.IsSuccess);
            Assert.Equal("SipDomainID doesn't belong to the User Organization", refused.ErrorDesc);
        }
    }
}
