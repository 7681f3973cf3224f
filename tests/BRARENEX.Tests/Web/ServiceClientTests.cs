using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.Auth;
using BRARENEX.Web.Models.Website;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// A service client of the panel against an HttpListener standing in for the back end at the
    /// address of the test configuration (ServiceRootUrl): the request must reach the route the back
    /// end declares (ActiveDirectoryObjectController, prefix "active-directory"), with its verb and
    /// body, and the answer must come back as the client's model.
    /// </summary>
    public class ServiceClientTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        private class Received
        {
            public string Method;
            public string Path;
            public string Body;
        }

        /// <summary>
        /// Runs call while the listener answers one request with answerJson (and status); returns what the call
        /// returned and what the listener received.
        /// </summary>
        private static Tuple<T, Received> Exchange<T>(Func<T> call, string answerJson, int status = 200)
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var received = new Received();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    received.Method = context.Request.HttpMethod;
                    received.Path = context.Request.Url.PathAndQuery;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        received.Body = reader.ReadToEnd();
                    }

                    var answer = Encoding.UTF8.GetBytes(answerJson);
                    context.Response.ContentType = "application/json";
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                var result = call();
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
                return Tuple.Create(result, received);
            }
        }

        [Fact]
        public void AddActiveDirectoryGroup_PostsTheGroupToTheGroupsRouteAndReadsTheSavedGroup()
        {
            var client = new ActiveDirectoryGroupsServiceClient();
            var group = new ActiveDirectoryGroupModel { OrganizationId = 3, DisplayName = "Sales", SystemName = "sales", IsDistribution = true };

            var exchange = Exchange(() => client.AddActiveDirectoryGroup(group),
                "{\"ActiveDirectoryObjectId\":41,\"OrganizationId\":3,\"DisplayName\":\"Sales\",\"IsDistribution\":true,\"IsSuccess\":true}");

            Assert.Equal("POST", exchange.Item2.Method);
            Assert.Equal("/active-directory/groups", exchange.Item2.Path);
            var body = JObject.Parse(exchange.Item2.Body);
            Assert.Equal(3, (int)body["OrganizationId"]);
            Assert.Equal("Sales", (string)body["DisplayName"]);
            Assert.True((bool)body["IsDistribution"]);

            Assert.Equal(41, exchange.Item1.ActiveDirectoryObjectId);
            Assert.Equal("Sales", exchange.Item1.DisplayName);
            Assert.True(exchange.Item1.IsSuccess);
        }

        [Fact]
        public void GetActiveDirectoryGroupDetail_GetsTheGroupByItsIdInThePath()
        {
            var client = new ActiveDirectoryGroupsServiceClient();

            var exchange = Exchange(() => client.GetActiveDirectoryGroupDetail(41),
                "{\"ActiveDirectoryObjectId\":41,\"DisplayName\":\"Sales\",\"IsDisabled\":true}");

            Assert.Equal("GET", exchange.Item2.Method);
            Assert.Equal("/active-directory/groups/41", exchange.Item2.Path);
            Assert.Equal(41, exchange.Item1.ActiveDirectoryObjectId);
            Assert.True(exchange.Item1.IsDisabled);
        }

        [Fact]
        public void TokenClient_SignsInAndAsksAboutTheTokenAtTheAuthTokensRoute()
        {
            var client = new TokenServiceClient();

            var signIn = Exchange(() => client.GetAuthToken(new AuthModel { LoginName = "admin", Password = "admin123", ApplicationName = "panel" }),
                "{\"UserId\":1,\"AuthToken\":\"abc\"}");
            var detail = Exchange(() => client.GetTokenDetail("abc"), "{\"UserId\":1,\"AuthToken\":\"abc\"}");

            Assert.Equal("POST", signIn.Item2.Method);
            Assert.Equal("/auth-tokens", signIn.Item2.Path);
            Assert.Equal("admin", (string)JObject.Parse(signIn.Item2.Body)["LoginName"]);
            Assert.Equal("abc", signIn.Item1.AuthToken);
            Assert.Equal("GET", detail.Item2.Method);
            Assert.Equal("/auth-tokens?token=abc", detail.Item2.Path);
            Assert.Equal(1, detail.Item1.UserId);
        }

        /// <summary>
        /// The website the DNS zone and mail domain pages start from, and the owner's websites the
        /// transfer page offers, come from the back end's websites routes.
        /// </summary>
        [Fact]
        public void GetWebsiteDetailsAndGetAllWebsites_ReadTheWebsitesRoutes()
        {
            var client = new WebsitesServiceClient();

            var details = Exchange(() => client.GetWebsiteDetails(7), "{\"WebsiteId\":7,\"WebsiteName\":\"shop.example\"}");
            var list = Exchange(() => client.GetAllWebsites(new WebsiteSearchModel { OwnerId = 5, WebsiteName = "shop" }),
                "{\"Websites\":[{\"WebsiteId\":7,\"WebsiteName\":\"shop.example\"}],\"TotalRecords\":1}");

            Assert.Equal("GET /websites/7", details.Item2.Method + " " + details.Item2.Path);
            Assert.Equal("shop.example", details.Item1.WebsiteName);
            Assert.StartsWith("/websites?ownerId=5&websiteName=shop&", list.Item2.Path);
            Assert.Equal(7, list.Item1.Websites[0].WebsiteId);
        }

        /// <summary>
        /// An error page (markup) for a route no one serves reads as a refusal by its status: the IaaS
        /// manual invoice finds no sales commissions, a TLD's deletion is refused.
        /// </summary>
        [Fact]
        public void An_error_page_answer_reads_as_a_refusal_by_its_status()
        {
            var commissions = Exchange(() => new InvoicesServiceClient().GetCommissionDetails(4), "<html><body>Not found</body></html>", 404);
            var deleted = Exchange(() => new DomainTLDServiceClient().DeleteTLD(9), "<html><body>Not found</body></html>", 404);

            Assert.Equal("GET /billing/Invoices/commissions?serviceId=4", commissions.Item2.Method + " " + commissions.Item2.Path);
            Assert.Empty(commissions.Item1);
            Assert.False(deleted.Item1.IsSuccess);
            Assert.Equal("NotFound", deleted.Item1.ErrorCode);
        }
    }
}
