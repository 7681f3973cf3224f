using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Dns;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's DNS client against an HttpListener standing in for the back end at the test
    /// configuration's address: a zone is posted to the dns-zones route, and the back end's answer
    /// (its status with it) comes back as the outcome the page shows.
    /// </summary>
    public class DnsServiceClientTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_zone_the_back_end_takes_is_a_success_and_one_it_refuses_shows_its_reason()
        {
            string body = null;
            var taken = Exchange(() => new DnsServiceClient().SetDnsZone(new DnsZoneModel { DnsZoneName = "shop.example", ServerRoleId = 4 }),
                HttpStatusCode.Created, "{\"DnsZoneId\":12}", (path, request) => { Assert.Equal("POST /dns-zones", path); body = request; });
            var refused = Exchange(() => new DnsServiceClient().SetDnsZone(new DnsZoneModel { DnsZoneName = "shop.example", ServerRoleId = 4 }),
                HttpStatusCode.PreconditionFailed, "\"A DNS zone with this name already exists.\"", (path, request) => { });
            var invalid = Exchange(() => new DnsServiceClient().SetDnsZone(new DnsZoneModel { ServerRoleId = 4 }),
                HttpStatusCode.BadRequest, "{\"Errors\":[\"The DnsZoneName field is required.\"]}", (path, request) => { });

            Assert.Equal("shop.example", (string)JObject.Parse(body)["DnsZoneName"]);
            Assert.True(taken.IsSuccess);
            Assert.Equal(12, taken.DnsZoneId);
            Assert.False(refused.IsSuccess);
            Assert.Equal("A DNS zone with this name already exists.", refused.ErrorDesc);
            Assert.False(invalid.IsSuccess);
            Assert.Equal("The DnsZoneName field is required.", invalid.ErrorDesc);
        }

        private static T Exchange<T>(Func<T> call, HttpStatusCode status, string answerJson, Action<string, string> received)
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        received(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery, reader.ReadToEnd());
                    }
                    var answer = Encoding.UTF8.GetBytes(answerJson);
                    context.Response.ContentType = "application/json";
                    context.Response.StatusCode = (int)status;
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });
                var result = call();
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
                return result;
            }
        }
    }
}
