using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Controllers;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's provider choices read through ProvidersServiceClient from a listener standing in
    /// for the back end's providers route: the kinds of provider once each, and a role's providers.
    /// </summary>
    public class ProvidersControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_provider_types_are_listed_once_each_and_a_roles_providers_asked_by_its_name()
        {
            var requests = new List<string>();
            ActionResult types, combo;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (var i = 0; i < 2; i++)
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.Url.AbsolutePath + " " + context.Request.QueryString["RoleName"]);
                        var body = Encoding.UTF8.GetBytes("{\"ProviderTypes\":[{\"SystemName\":\"IIS\",\"DisplayName\":\"IIS\",\"ProviderType\":\"Server\"},"
                                                          + "{\"SystemName\":\"Apache\",\"DisplayName\":\"Apache\",\"ProviderType\":\"Server\"},"
                                                          + "{\"SystemName\":\"HyperV\",\"DisplayName\":\"Hyper-V\",\"ProviderType\":\"Virtualization\"}]}");
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                types = new ProvidersController().GetProviderTypes();
                var providers = new ProvidersController();
                var request = new Mock<HttpRequestBase>();
                request.Setup(r => r.QueryString).Returns(new NameValueCollection());
                var http = new Mock<HttpContextBase>();
                http.Setup(h => h.Request).Returns(request.Object);
                providers.ControllerContext = new ControllerContext(http.Object, new RouteData(), providers);
                combo = providers.GetProvidersCombo("Web");
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("/providers Web", requests[1]);
            var typeList = JArray.Parse((string)Assert.IsType<JsonResult>(types).Data);
            Assert.Equal(new[] { "Server", "Virtualization" }, typeList.Select(t => (string)t["Value"]));
            var comboList = JArray.Parse((string)Assert.IsType<JsonResult>(combo).Data);
            Assert.Equal("HyperV", (string)comboList[2]["Value"]);
            Assert.Equal("Hyper-V", (string)comboList[2]["DisplayName"]);
        }
    }
}
