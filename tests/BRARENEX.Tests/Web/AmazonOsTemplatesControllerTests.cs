using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.CloudVirtualization;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Amazon OS templates saved through AmazonServiceClient to a listener standing in
    /// for the back end's amazon/os-templates routes.
    /// </summary>
    public class AmazonOsTemplatesControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_template_is_added_and_opened_and_one_the_back_end_refuses_shows_the_form_again()
        {
            var requests = new List<string>();
            ActionResult added, refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (int i = 0; i < 3; i++)
                    {
                        var context = listener.GetContext();
                        string name = null, body;
                        using (var reader = new StreamReader(context.Request.InputStream))
                            body = reader.ReadToEnd();
                        var listing = context.Request.HttpMethod == "GET";
                        if (!listing)
                            name = (string)JObject.Parse(body)["DisplayName"];
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + name);
                        // the refused form is shown again with the servers holding the Amazon role
                        var answer = Encoding.UTF8.GetBytes(listing ? "{\"Servers\":[]}" : name == null
                            ? "{\"CloudOsTemplateId\":0,\"StatusCode\":\"2\",\"Message\":\"The operation could not be completed.\"}"
                            : "{\"CloudOsTemplateId\":7,\"StatusCode\":\"0\",\"Message\":\"The operation was completed successfully.\"}");
                        context.Response.StatusCode = !listing && name == null ? 400 : 200;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                });

                var controller = new AmazonOsTemplatesController();
                added = controller.AddOsTemplate(new CloudOsTemplateModel { DisplayName = "Ubuntu 22.04", IaasRefId = "ami-0abc1234" });
                refused = controller.AddOsTemplate(new CloudOsTemplateModel { IaasRefId = "ami-0abc1234" });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /amazon/os-templates Ubuntu 22.04", "POST /amazon/os-templates ", "GET /servers " }, requests);
            var redirect = Assert.IsType<RedirectToRouteResult>(added);
            Assert.Equal("ShowOsTemplateDetails", redirect.RouteValues["action"]);
            Assert.Equal(7, redirect.RouteValues["osTemplateId"]);
            Assert.Equal("AddOsTemplate", Assert.IsType<ViewResult>(refused).ViewName);
        }
    }
}
