using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Servers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's adding of a server through ServersServiceClient to a listener standing in for the
    /// back end: the server is posted to the servers route, and a server the back end refuses shows
    /// the form again with the back end's reason.
    /// </summary>
    public class ServersControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_server_is_posted_to_the_servers_route_and_a_refused_one_shows_the_form_with_the_reason()
        {
            var requests = new List<string>();
            ActionResult added, refused, restart;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"ServerId\":12,\"SystemName\":\"web1\"}"),
                    new KeyValuePair<int, string>(400, "{\"Errors\":[\"The SystemName field is required.\"]}"),
                    new KeyValuePair<int, string>(500, "{\"Message\":\"Agent busy\"}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            var input = reader.ReadToEnd();
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + (input.Length > 0 ? (string)JObject.Parse(input)["SystemName"] : ""));
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                added = new ServersController().AddServer(new ServerModel { SystemName = "web1", DisplayName = "Web", ServerIp = "127.0.0.1", Platform = "windows" });
                refused = new ServersController().AddServer(new ServerModel { DisplayName = "Web", ServerIp = "127.0.0.1", Platform = "windows" });
                restart = new ServersController().RestartServer(12);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /servers web1", "POST /servers ", "PUT /servers/12/restart " }, requests);
            Assert.Equal("/Servers", Assert.IsType<RedirectResult>(added).Url);
            var view = Assert.IsType<ViewResult>(refused);
            Assert.Equal("AddServer", view.ViewName);
            Assert.Equal("The SystemName field is required.", view.ViewData.ModelState[string.Empty].Errors[0].ErrorMessage);
            // a restart the agent refuses shows its reason
            Assert.Equal("Agent busy", (string)JObject.FromObject(Assert.IsType<JsonResult>(restart).Data)["StatusMessage"]);
        }

        [Fact]
        public void The_server_page_saves_the_account_and_gives_the_server_the_roles_ticked_and_takes_away_those_unticked()
        {
            var requests = new List<string>();
            ActionResult saved;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (var i = 0; i < 5; i++)
                    {
                        var context = listener.GetContext();
                        string input;
                        using (var reader = new StreamReader(context.Request.InputStream))
                            input = reader.ReadToEnd();
                        var path = context.Request.Url.AbsolutePath;
                        requests.Add(context.Request.HttpMethod + " " + path + (input.Length > 0 ? " " + (string)(JObject.Parse(input)["ServerRole"] ?? JObject.Parse(input))[input.Contains("ServerRole") ? "Name" : "UserName"] : ""));
                        var answer = path == "/Server-Roles"
                            ? "[{\"RoleId\":1,\"SystemName\":\"WEBSERVER\",\"DisplayName\":\"Web Server\"},{\"RoleId\":3,\"SystemName\":\"DNS\",\"DisplayName\":\"DNS Server\"}]"
                            : path == "/servers/5/roles" && context.Request.HttpMethod == "GET"
                                ? "{\"ServerId\":5,\"ServerRoles\":[{\"RoleId\":1,\"ServerRoleId\":8},{\"RoleId\":3,\"ServerRoleId\":0}]}"
                                : "{}";
                        var body = Encoding.UTF8.GetBytes(answer);
                        context.Response.StatusCode = context.Request.HttpMethod == "POST" ? 201 : 200;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                saved = new ServersController().SaveRoles(new ServerModel { ServerId = 5, OnPremises = true, UserName = "administrator", UserPassword = "secret", BuildNumber = "b1" },
                    new Dictionary<string, string> { { "1", "false" }, { "3", "true,false" } });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "PUT /servers/5 administrator", "GET /Server-Roles", "GET /servers/5/roles", "DELETE /servers/5/roles/1", "POST /servers/5/roles/3 DNS" }, requests);
            Assert.Equal("/Servers", Assert.IsType<RedirectResult>(saved).Url);
        }
    }
}
