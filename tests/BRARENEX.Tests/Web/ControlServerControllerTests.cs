using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.ControlServer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's control server saved through ControlServerServiceClient to a listener standing in
    /// for the back end: a new one is posted to the control-servers route, and the back end's
    /// refusal of one without a name is answered with its message.
    /// </summary>
    public class ControlServerControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_control_server_is_posted_to_its_route_and_a_refusal_answers_the_message()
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
                        string name;
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            name = (string)JObject.Parse(reader.ReadToEnd())["SystemName"];
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + name);
                        }
                        var body = Encoding.UTF8.GetBytes(string.IsNullOrEmpty(name)
                            ? "{\"Errors\":[\"System Name is required.\"]}"
                            : "{\"ControlServerId\":3,\"SystemName\":\"" + name + "\",\"IsSuccess\":true}");
                        context.Response.StatusCode = string.IsNullOrEmpty(name) ? 400 : 200;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                saved = new ControlServerController().SetControlServer(new ControlServerUpdateModel
                {
                    ControlServer = new ControlServerModel { SystemName = "cs1", FriendlyName = "Primary", ControlServerIP = "127.0.0.1" }
                });
                refused = new ControlServerController().SetControlServer(new ControlServerUpdateModel
                {
                    ControlServer = new ControlServerModel { FriendlyName = "No name" }
                });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /control-servers cs1", "POST /control-servers " }, requests);
            var result = JObject.FromObject(Assert.IsType<JsonResult>(saved).Data)["result"];
            Assert.True((bool)result["IsSuccess"]);
            Assert.Equal(3, (int)result["ControlServerId"]);
            var refusal = JObject.FromObject(Assert.IsType<JsonResult>(refused).Data)["result"];
            Assert.False((bool)refusal["IsSuccess"]);
            Assert.Equal("System Name is required.", (string)refusal["ErrorDesc"]);
        }
    }
}
