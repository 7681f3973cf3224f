using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Web.Controllers;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Amazon virtual machines powered and deleted through ProvisionCloudVirtualMachineServiceClient
    /// against a listener standing in for the back end's amazon/virtual-machines routes (and its keyvaluepair route).
    /// </summary>
    public class AmazonVmControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_machine_is_started_stopped_and_deleted_and_a_delete_or_key_pair_the_back_end_refuses_counts_no_deletion_or_pair()
        {
            var requests = new List<string>();
            var controller = new AmazonVmController();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (int i = 0; i < 5; i++)
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                        bool known = !context.Request.Url.AbsolutePath.Contains("/6");
                        var answer = Encoding.UTF8.GetBytes(known ? "{\"IsSuccess\":true}" : "{\"Message\":\"No such machine\"}");
                        context.Response.StatusCode = known ? 200 : 404;
                        if (context.Request.Url.AbsolutePath.EndsWith("/keyvaluepair"))
                        {
                            context.Response.StatusCode = 409;
                            context.Response.StatusDescription = "A key pair of that name exists";
                        }
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                });

                controller.StartVm(5);
                controller.ShutdownVm(5);
                controller.DeleteVm(5);
                controller.DeleteVm(6);
                var pair = new BRARENEX.Web.Common.ServiceClients.KeyValuesPairServiceClient().CreateKeyValuePair(new BRARENEX.Web.Models.KeyValuePairVerification.KeyValuePairVerificationModel { KeyValuePairName = "kp" });
                Assert.False(pair.IsSuccess);
                Assert.Equal("A key pair of that name exists", pair.ErrorDesc);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "PUT /amazon/virtual-machines/5/start", "PUT /amazon/virtual-machines/5/shutdown", "DELETE /amazon/virtual-machines/5", "DELETE /amazon/virtual-machines/6", "POST /keyvaluepair" }, requests);
            Assert.Equal(1, controller.TempData["ServerPermanentlyDelete"]);
        }
    }
}
