using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Skype;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Skype server pages (a role's registrar pools, time zones and federated domains), through
    /// SkypeServerServiceClient to a listener standing in for the back end.
    /// </summary>
    public class SkypeServerControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_roles_pools_and_time_zones_are_offered_a_domain_is_federated_and_listed_and_a_refused_one_answers_its_attention()
        {
            var answers = new Dictionary<string, (int, string)>
            {
                ["GET /skype-server/5/registrar-pools"] = (200, "[{\"PoolName\":\"pool1.corp.example\",\"Id\":1}]"),
                ["GET /skype-server/5/time-zones"] = (200, "[{\"Id\":\"Europe/Berlin\",\"Name\":\"CET\",\"DisplayName\":\"(UTC+01:00) Berlin\"}]"),
                ["POST /skype-server/5/federated-domains"] = (200, "{\"Id\":4,\"DomainName\":\"fabrikam.example\",\"ServerRoleId\":5}"),
                ["GET /skype-server/5/federated-domains"] = (200, "[{\"Id\":4,\"DomainName\":\"fabrikam.example\",\"ServerRoleId\":5}]"),
                ["POST /skype-server/5/federated-domains again"] = (400, "{\"Message\":\"The request is invalid.\"}")
            };
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
            var requests = new List<string>();
            JObject sent = null;
            JsonResult pools, zones, listed;
            string added, refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (var i = 0; i < 5; i++)
                    {
                        var context = listener.GetContext();
                        var request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                        if (request == "POST /skype-server/5/federated-domains" && sent != null)
                            request += " again";
                        else if (request == "POST /skype-server/5/federated-domains")
                            sent = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
                        requests.Add(request);
                        var (status, text) = answers[request];
                        var body = Encoding.UTF8.GetBytes(text);
                        context.Response.StatusCode = status;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                pools = new SkypeServerController().GetSkypeServerPools(5);
                zones = new SkypeServerController().GetServerTimeZones(5);
                added = ((ContentResult)new SkypeServerController().AddFederatedDomain(new SkypeFederatedDomainModel { ServerRoleId = 5, DomainName = "fabrikam.example", DomainType = "Allowed", ProxyFqdn = "sip.fabrikam.example", Comment = "partner" })).Content;
                listed = (JsonResult)new SkypeServerController().ListAllSIPFederatedDomains(5);
                refused = ((ContentResult)new SkypeServerController().AddFederatedDomain(new SkypeFederatedDomainModel { ServerRoleId = 5, DomainType = "Allowed", Comment = "partner" })).Content;
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("pool1.corp.example", (string)JObject.FromObject(pools.Data)["responseData"][0]["Value"]);
            Assert.Equal("Europe/Berlin", (string)JObject.FromObject(zones.Data)["responseData"][0]["Value"]);
            Assert.Equal("fabrikam.example", (string)sent["DomainName"]);
            Assert.Equal("sip.fabrikam.example", (string)sent["ProxyFqdn"]);
            Assert.Equal("success", added);
            Assert.Equal("fabrikam.example", (string)JObject.FromObject(listed.Data)["aaData"][0]["DomainName"]);
            Assert.Equal("Attention: The request is invalid.", refused);
        }

        [Theory]
        [InlineData("{\"UserId\":7,\"Pools\":[]}", "success")]
        [InlineData("{\"HasErrors\":true,\"StatusMessage\":\"pool not found\"}", "Attention: ")]
        public void A_users_pools_assignment_reads_its_outcome_from_the_answers_errors(string answer, string shown)
        {
            string result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    Assert.Equal("POST /skype-server/registrar-pools/7/assign", context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                    // a pool left unticked is not sent
                    Assert.Empty(JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd())["Pools"]);
                    var body = Encoding.UTF8.GetBytes(answer);
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                var action = new SkypeServerController().AssignServerPools2User(new AssignSkypeServerPoolListModel { UserId = 7, UserName = "cust", Pools = new List<AssignSkypeServerPoolModel> { new AssignSkypeServerPoolModel { PoolName = "pool2.corp.example", ServerRoleId = 5 } } });
                result = action is JsonResult json ? (string)JObject.FromObject(json.Data)["eventMessageType"] : ((ContentResult)action).Content;
                Assert.True(server.Wait(10000));
            }
            Assert.StartsWith(shown, result);
        }
    }
}
