using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.CustomerSettings;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's customer settings saved through CustomerSettingsServiceClient to a listener
    /// standing in for the back end: the servers dedicated to a customer go to its byuser route,
    /// and a refusal of the byserver route is answered with the back end's reason.
    /// </summary>
    public class CustomerSettingsControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void Dedicated_servers_are_posted_to_their_routes_and_a_refusal_answers_the_reason()
        {
            var requests = new List<string>();
            ActionResult saved, refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (var i = 0; i < 2; i++)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            var input = JObject.Parse(reader.ReadToEnd());
                            var list = (JArray)(input["AssignedServers"] as JArray ?? input["AssignedUsers"]);
                            requests.Add(context.Request.Url.AbsolutePath + " " + list[0]["ServerId"] + "/" + list[0]["UserId"] + "/" + list[0]["IsSelected"]);
                        }
                        var notFound = context.Request.Url.AbsolutePath.EndsWith("byserver");
                        var body = Encoding.UTF8.GetBytes(notFound ? "{\"Message\":\"Server not found.\"}" : "{\"ServerId\":5}");
                        context.Response.StatusCode = notFound ? 404 : 200;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                saved = new CustomerSettingsController().SaveDedicatedServerSettings(12, new DedicatedServerSettingsModel
                {
                    AssignedServers = new List<DedicatedServerSettingModel> { new DedicatedServerSettingModel { ServerId = 5, UserId = 0, IsSelected = true } }
                });
                refused = new CustomerSettingsController().SaveDedicatedServerSettingsbyServer(99, new DedicatedServerSettingsModel
                {
                    AssignedUsers = new List<DedicatedServerSettingModel> { new DedicatedServerSettingModel { ServerId = 0, UserId = 12, IsSelected = true } }
                });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "/customer-settings/12/dedicated-server/byuser 5/0/True", "/customer-settings/99/dedicated-server/byserver 0/12/True" }, requests);
            Assert.True((bool)JObject.FromObject(Assert.IsType<JsonResult>(saved).Data)["Status"]);
            var answer = JObject.FromObject(Assert.IsType<JsonResult>(refused).Data);
            Assert.False((bool)answer["Status"]);
            Assert.Equal("Server not found.", (string)answer["StatusMessage"]);
        }
    }
}
