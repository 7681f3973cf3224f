using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Web.Common.ServiceClients;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The gateway pages' lists and an owner's gateway variables through GatewayServiceClient against a listener
    /// standing in for the back end's gateways routes.
    /// </summary>
    public class GatewayServiceClientTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        /// <summary>
        /// Runs call while the listener answers each request with the next answer; gives the requests (method, path
        /// and body).
        /// </summary>
        private static List<string> Exchange(System.Action call, params string[] answers)
        {
            var requests = new List<string>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    foreach (var answer in answers)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        {
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + reader.ReadToEnd());
                        }
                        var bytes = Encoding.UTF8.GetBytes(answer);
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                });
                call();
                Assert.True(server.Wait(10000));
            }
            return requests;
        }

        [Fact]
        public void The_list_narrows_the_owners_gateways_by_name_and_status_and_pages_them()
        {
            const string gateways = "{\"Gateways\":[{\"GatewayId\":1,\"GatewayName\":\"Card gateway\",\"IsActivated\":true},"
                + "{\"GatewayId\":2,\"GatewayName\":\"Card backup\",\"IsActivated\":false},{\"GatewayId\":3,\"GatewayName\":\"Bank\",\"IsActivated\":true},"
                + "{\"GatewayId\":4,\"GatewayName\":\"Card three\",\"IsActivated\":true}],\"TotalRecords\":4,\"IsSuccess\":true}";
            List<BRARENEX.Web.Models.Gateway.GatewayModel> active = null, all = null;
            int activeCount = 0, allCount = 0;
            var requests = Exchange(() =>
            {
                active = new GatewayServiceClient().ListGateways(1, 2, null, null, out activeCount, 7, null, null, null, "card", 1);
                all = new GatewayServiceClient().ListGateways(0, 1, null, null, out allCount, 7, null, null, null, null, null);
            }, gateways, gateways);

            Assert.StartsWith("GET /gateways?", requests[0]);
            Assert.Contains("OwnerId=7", requests[0]);
            // the active gateways named "card" are 1 and 4; the second page of one holds 4
            Assert.Equal(2, activeCount);
            Assert.Equal(4, Assert.Single(active).GatewayId);
            Assert.Equal(4, allCount);
            Assert.All(all, g => Assert.Equal(7, g.UserId));
        }

        [Fact]
        public void A_variables_value_is_set_for_the_user_keeping_the_gateway_the_users_default()
        {
            var requests = Exchange(() => new GatewayServiceClient().SetUserGatewayConfigVariables(5, 1, 3, "merchant-42", 5),
                "{\"UserGateways\":[{\"GatewayId\":1,\"IsDefault\":true}],\"TotalRecords\":1,\"IsSuccess\":true}", "{\"Id\":\"1\"}");

            Assert.StartsWith("GET /gateways/user-gateways?", requests[0]);
            Assert.StartsWith("POST /gateways/user-gateways/5 ", requests[1]);
            var posted = JObject.Parse(requests[1].Substring(requests[1].IndexOf('{')));
            Assert.True((bool)posted["IsDefault"]);
            var variable = Assert.Single(posted["GatewayConfVariables"]);
            Assert.Equal(3, (int)variable["GatewayConfigVariableId"]);
            Assert.Equal("merchant-42", (string)variable["VariableValue"]);
        }
    }
}
