using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.CloudVirtualization;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Azure virtual machines through AzureVmServiceClient to a listener standing in for the back end's
    /// azure/virtual-machines routes: a machine Azure refuses shows the back end's reason, one started is started, and
    /// its state (whose Status is text) is read.
    /// </summary>
    public class AzureVmControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_refused_machine_shows_why_and_a_machine_is_started_and_its_state_read()
        {
            var requests = new List<string>();
            ActionResult refused, started;
            JsonResult state;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                Task.Run(() =>
                {
                    try
                    {
                        while (true)
                        {
                            var context = listener.GetContext();
                            var request = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                            requests.Add(request);
                            var answer = request == "POST /azure/virtual-machines" ? "{\"Error\":{\"ErrorMessage\":\"Azure already has a virtual machine web-01.\"}}"
                                : request == "GET /azure/virtual-machines/5/state" ? "{\"VirtualMachineStatus\":\"STOPPED\",\"Status\":\"STOPPED\"}" : "{}";
                            context.Response.StatusCode = request.StartsWith("POST") ? 400 : 200;
                            var body = Encoding.UTF8.GetBytes(answer);
                            context.Response.ContentType = "application/json";
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception exception) when (exception is HttpListenerException || exception is ObjectDisposedException || exception is InvalidOperationException)
                    {
                    }
                });

                var controller = new AzureVmController();
                refused = controller.CreateVm(new CloudAddVmModel { DisplayName = "web-01", OsTemplateId = 4, ProviderId = 1 });
                Assert.Equal("Azure already has a virtual machine web-01.", Assert.Single(controller.ModelState[string.Empty].Errors).ErrorMessage);
                started = new AzureVmController().StartVm(5);
                state = new AzureVmController().GetVmCurrentState(5);
            }

            Assert.Equal("_CreateVm", Assert.IsType<ViewResult>(refused).ViewName);
            Assert.Contains("PUT /azure/virtual-machines/5/start", requests);
            Assert.Equal(true, ((JsonResult)started).Data.GetType().GetProperty("IsSuccess").GetValue(((JsonResult)started).Data));
            Assert.Equal("STOPPED", state.Data.GetType().GetProperty("Text").GetValue(state.Data));
        }
    }
}
