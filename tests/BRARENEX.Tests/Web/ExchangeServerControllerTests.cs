using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Exchange connection checks through ExchangeServerServiceClient to a listener
    /// standing in for the back end's exchange-server routes: a host that answers is connected with
    /// its version, a refusal through the domain controller shows its reason.
    /// </summary>
    public class ExchangeServerControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void An_Exchange_host_is_connected_and_a_refused_domain_controller_shows_why()
        {
            var requests = new List<string>();
            JsonResult connected, refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"ExchangeServers\":[{\"Name\":\"ex1\",\"Fqdn\":\"ex1.corp.example\",\"AdminDisplayVersion\":\"Version 15.1\"}]}"),
                    new KeyValuePair<int, string>(200, "{\"ErrorCode\":\"No domain controller given\",\"Message\":\"No domain controller given\"}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + JObject.Parse(reader.ReadToEnd())["Host"]);
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                connected = new ExchangeServerController().CheckExchangeServerConnection("127.0.0.1", "1", "ex1.corp.example", @"CORP\administrator", "Secret-1");
                refused = new ExchangeServerController().CheckAdConnectivity("127.0.0.1", "1", "ex1.corp.example", @"CORP\administrator", "Secret-1", "", "administrator", "Secret-1");
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /exchange-server/servers ex1.corp.example", "POST /exchange-server/connect ex1.corp.example" }, requests);
            var connection = JObject.FromObject(connected.Data);
            Assert.True((bool)connection["Success"]);
            Assert.Equal("Version 15.1", (string)connection["ExchangeServicePackData"]);
            var refusal = JObject.FromObject(refused.Data);
            Assert.False((bool)refusal["Success"]);
            Assert.Equal("No domain controller given", (string)refusal["Error"]);
        }

        [Fact]
        public void A_user_name_without_its_domain_is_answered_with_the_form_it_needs()
        {
            // no listener: nothing reaches the back end
            var connection = JObject.FromObject(new ExchangeServerController().CheckExchangeServerConnection("127.0.0.1", "1", "ex1.corp.example", "administrator", "Secret-1").Data);
            var servers = JObject.FromObject(new ExchangeServerController().GetExchangeServers("127.0.0.1", "1", "ex1.corp.example", "administrator", "Secret-1").Data);

            Assert.False((bool)connection["Success"]);
            Assert.Equal(@"User name must be in the form domain\user.", (string)connection["Error"]);
            Assert.False((bool)servers["Success"]);
        }
    }
}
