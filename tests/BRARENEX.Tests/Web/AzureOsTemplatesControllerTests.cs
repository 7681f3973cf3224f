using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Common;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.CloudVirtualization;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Azure OS templates saved through MicrosoftAzureServiceClient to a listener standing in
    /// for the back end's msazure/os-templates routes.
    /// </summary>
    public class AzureOsTemplatesControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_template_is_added_one_the_back_end_refuses_is_shown_refused_and_one_is_deleted()
        {
            var requests = new List<string>();
            ActionResult added, refused, deleted;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (int i = 0; i < 3; i++)
                    {
                        var context = listener.GetContext();
                        string name = null;
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            var body = reader.ReadToEnd();
                            if (body.Length > 0)
                                name = (string)JObject.Parse(body)["DisplayName"];
                        }
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + name);
                        bool refuse = context.Request.HttpMethod == "POST" && name == null;
                        var answer = Encoding.UTF8.GetBytes(refuse
                            ? "{\"CloudOsTemplateId\":0,\"StatusCode\":\"2\",\"Message\":\"The operation could not be completed.\"}"
                            : "{\"CloudOsTemplateId\":7,\"StatusCode\":\"0\",\"Message\":\"The operation was completed successfully.\"}");
                        context.Response.StatusCode = refuse ? 400 : 200;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                });

                added = Controller().AddOsTemplate(new CloudOsTemplateModel { DisplayName = "Ubuntu 18.04", Location = "eastus", IaasRefId = "Canonical:UbuntuServer:18.04-LTS" });
                refused = Controller().AddOsTemplate(new CloudOsTemplateModel { Location = "eastus", IaasRefId = "Canonical:UbuntuServer:18.04-LTS" });
                deleted = Controller().DeleteOsTemplate(7);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /msazure/os-templates Ubuntu 18.04", "POST /msazure/os-templates ", "DELETE /msazure/os-templates/7 " }, requests);
            Assert.True(((StatusResponse)Assert.IsType<PartialViewResult>(added).Model).Status.IsSuccess);
            var refusal = (StatusResponse)Assert.IsType<PartialViewResult>(refused).Model;
            Assert.False(refusal.Status.IsSuccess);
            Assert.Equal("The operation could not be completed.", refusal.Status.ErrorDesc);
            Assert.True(((StatusResponse)Assert.IsType<PartialViewResult>(deleted).Model).Status.IsSuccess);
        }

        /// <summary>
        /// A controller of its own for each action: a result's model is its controller's view data.
        /// </summary>
        private static AzureOsTemplatesController Controller()
        {
            var http = new Mock<HttpContextBase> { DefaultValue = DefaultValue.Mock };
            return new AzureOsTemplatesController { Url = new UrlHelper(new RequestContext(http.Object, new RouteData()), new RouteCollection()) };
        }
    }
}
