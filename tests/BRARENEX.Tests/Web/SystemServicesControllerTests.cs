using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.ServerInfo;
using BRARENEX.Web.Models.Shared;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's system services through ServicesServiceClient to a listener standing in for the
    /// back end's server-info routes: the server's services are listed, and a change the server's agent
    /// refuses comes back with the agent's reason.
    /// </summary>
    public class SystemServicesControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_services_of_a_server_are_listed_and_a_refused_start_carries_the_agents_reason()
        {
            var requests = new List<string>();
            ActionResult listed, started;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "[{\"ServiceName\":\"DnsServerService\",\"ServiceStatus\":\"Stopped\",\"StartupStatus\":\"Disabled\"}]"),
                    new KeyValuePair<int, string>(500, "\"The service DnsServerService is disabled\"")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                listed = new SystemServicesController().ListServices("127.0.0.1");
                started = new SystemServicesController().StartService("DnsServerService", "127.0.0.1");
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /server-info/127.0.0.1/system-services", "PUT /server-info/127.0.0.1/system-services/start" }, requests);
            var services = (SystemServicesModel)Assert.IsType<PartialViewResult>(listed).Model;
            Assert.Equal("Stopped", Assert.Single(services.SystemServices).ServiceStatus);
            var status = (StatusModel)Assert.IsType<JsonResult>(started).Data;
            Assert.False(status.IsSuccess);
            Assert.Equal("The service DnsServerService is disabled", status.ErrorDesc);
        }
    }
}
