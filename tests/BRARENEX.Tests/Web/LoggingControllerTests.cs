using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Logging;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's debug log page through LoggingServiceClient against a listener standing in for
    /// the back end's debug-logs routes.
    /// </summary>
    public class LoggingControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        /// <summary>
        /// Answers each request with the next (status, body) and records "VERB path body".
        /// </summary>
        private static List<string> Serve(System.Func<ActionResult> action, out ActionResult result, params (int Status, string Body)[] answers)
        {
            var requests = new List<string>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    foreach (var answer in answers)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                            requests.Add((context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + reader.ReadToEnd()).Trim());
                        var body = Encoding.UTF8.GetBytes(answer.Body);
                        context.Response.StatusCode = answer.Status;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                result = action();
                Assert.True(server.Wait(10000));
            }
            return requests;
        }

        [Fact]
        public void A_servers_info_log_is_switched_to_the_sinks_chosen_its_other_values_sent_back_as_kept()
        {
            var values = new JObject { ["ServerId"] = 3, ["RabbitMq"] = true, ["RabbitMqExchange"] = "panel-logs", ["ElasticSearch"] = false }.ToString();
            var requests = Serve(() => new LoggingController().DebugConfig(new LoggingValuesModel { ServerIp = "10.0.0.5", DebugLoggingLevels = "ElasticSearch" }),
                out var result, (200, "null"), (200, values), (200, "{}"));

            Assert.Equal("GET /debug-logs/10.0.0.5", requests[0]);
            Assert.Equal("GET /debug-logs/10.0.0.5", requests[1]);
            Assert.StartsWith("PUT /debug-logs/10.0.0.5 ", requests[2]);
            var sent = JObject.Parse(requests[2].Substring("PUT /debug-logs/10.0.0.5 ".Length));
            Assert.Equal(3, (int)sent["ServerId"]);
            Assert.False((bool)sent["RabbitMq"]);
            Assert.True((bool)sent["ElasticSearch"]);
            Assert.Equal("panel-logs", (string)sent["RabbitMqExchange"]);
            var answer = (IDictionary<string, object>)Assert.IsAssignableFrom<JsonResult>(result).Data;
            Assert.True((bool)answer["Status"]);
        }

        [Fact]
        public void A_log_the_back_end_refuses_to_empty_is_answered_with_the_error_and_the_values_listed_again()
        {
            var requests = Serve(() => new LoggingController().DeleteLog("app.log", "10.0.0.5"),
                out var result, (400, ""), (200, new JObject { ["ServerId"] = 3 }.ToString()));

            Assert.Equal(new[] { "DELETE /debug-logs/app.log/logfile/10.0.0.5", "GET /debug-logs/10.0.0.5" }, requests);
            var answer = (IDictionary<string, object>)Assert.IsAssignableFrom<JsonResult>(result).Data;
            Assert.False((bool)answer["Status"]);
            Assert.Equal("Error", answer["MessageType"]);
            Assert.Equal(3, ((LoggingValuesModel)answer["Rows"]).ServerId);
        }
    }
}
