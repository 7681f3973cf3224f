using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.ClusterSetting;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's cluster settings saved through ClusterSettingsServiceClient to a listener
    /// standing in for the back end: each section posted goes to its route without its empty
    /// provider boxes.
    /// </summary>
    public class ClusterSettingsControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_posted_section_is_saved_through_its_route_without_the_empty_provider_boxes()
        {
            var requests = new List<string>();
            ActionResult saved;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    using (var reader = new StreamReader(context.Request.InputStream))
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + string.Join(",", JObject.Parse(reader.ReadToEnd())["DnsProvidersList"]));
                    var body = Encoding.UTF8.GetBytes("{}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });

                saved = new ClusterSettingsController().SaveSettings(new ClusterSettingsModel
                {
                    WinClusterDns = new WinClusterDns { DnsProvidersList = new List<string> { "MsDns", "" }, IsActive = true }
                });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /cluster-configurations/windows/dns MsDns" }, requests);
            Assert.Equal("Index", Assert.IsType<RedirectToRouteResult>(saved).RouteValues["action"]);
        }
    }
}
