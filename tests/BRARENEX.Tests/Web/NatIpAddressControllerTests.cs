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
        public void A_delete_the_back_end_refuses_is_answered_with_an_error_and_one_it_makes_with_success()
        {
            var requests = Serve(() => new NatIpAddressController().DeleteNatIpAddress(5), out var refused,
                (412, "{\"ErrorCode\":\"E412\",\"ErrorDesc\":\"refused\"}"));
            Serve(() => new NatIpAddressController().DeleteNatIpAddress(6), out var deleted, (200, "{}"));

            Assert.Equal("DELETE /panel-conf/nat-ip-addresses/5", requests[0]);
            Assert.Equal("error", Assert.IsType<JsonResult>(refused).Data);
            Assert.Equal("success", Assert.IsType<JsonResult>(deleted).Data);
        }
    }
}
