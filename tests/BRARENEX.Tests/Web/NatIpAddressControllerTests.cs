using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.NatIpAddress;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's NAT mappings listed and deleted through NatIpAddressServiceClient against a
    /// listener standing in for the back end's panel-conf/nat-ip-addresses routes.
    /// </summary>
    public class NatIpAddressControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        private static List<string> Serve(System.Func<ActionResult> action, out ActionResult result, params (int Status, string Body)[] answers)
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
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                        var body = Encoding.UTF8.GetBytes(answer.Body);
                        context.Response.StatusCode = answer.Status;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                result = action();
                Assert.True(server.Wait(10000));
            }
            return requests;
        }

        [Fact]
        public void The_mappings_of_a_server_are_listed_with_the_number_found()
        {
            var requests = Serve(() => new NatIpAddressController().ListNatIpAddresses(new NatIpAddressSearchModel { ServerId = 2 }), out var result,
                (200, "{\"NatIpAddresses\":[{\"NatId\":5,\"ServerId\":2,\"ExternalIpAddress\":\"203.0.113.5\",\"InternalIpAddress\":\"10.0.0.5\"}],\"TotalRecords\":1}"));

            Assert.StartsWith("GET /panel-conf/nat-ip-addresses?", requests[0]);
            Assert.Contains("ServerId=2", requests[0]);
            var list = Assert.IsType<PartialViewResult>(result);
            Assert.Equal("List", list.ViewName);
            var model = Assert.IsType<NatIpAddressesModel>(list.Model);
            Assert.Equal(1, model.TotalCount);
            Assert.Equal("203.0.113.5", Assert.Single(model.NatIpAddresses).ExternalIpAddress);
        }

        [Fact]
        public void A_delete_the_back_end_refuses_or_does_not_find_is_answered_with_an_error_and_one_it_makes_with_success()
        {
            var requests = Serve(() => new NatIpAddressController().DeleteNatIpAddress(5), out var refused,
                (412, "{\"ErrorCode\":\"E412\",\"ErrorDesc\":\"refused\"}"));
            Serve(() => new NatIpAddressController().DeleteNatIpAddress(6), out var deleted, (200, "{}"));
            Serve(() => new NatIpAddressController().DeleteNatIpAddress(999), out var missing, (404, "\"The NAT IP address was not found.\""));

            Assert.Equal("DELETE /panel-conf/nat-ip-addresses/5", requests[0]);
            Assert.Equal("error", Assert.IsType<JsonResult>(refused).Data);
            Assert.Equal("success", Assert.IsType<JsonResult>(deleted).Data);
            Assert.Equal("error", Assert.IsType<JsonResult>(missing).Data);
        }

        [Fact]
        public void A_mapping_for_a_server_of_the_host_is_saved_and_the_list_shown()
        {
            var requests = Serve(() => new NatIpAddressController().SaveIpAddress(new NatIpAddressModel { ServerId = 2, IPv4ExternalIpAddress = "203.0.113.7", IPv4InternalIpAddress = "10.0.0.7" }), out var result,
                (200, "{\"Servers\":[{\"ServerId\":2,\"ServerIp\":\"127.0.0.1\"}]}"), (201, "{\"NatId\":7}"));

            Assert.Equal("POST /panel-conf/nat-ip-addresses", requests[1]);
            Assert.Equal("NatIpAddressesIndex", Assert.IsType<RedirectToRouteResult>(result).RouteValues["action"]);
        }
    }
}
