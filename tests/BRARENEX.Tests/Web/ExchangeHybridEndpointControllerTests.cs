using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.ExchangeHybrid;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's hybrid migration endpoints through ExchangeHybridServiceClient to a listener standing in for the
    /// back end's office365/migration-endpoint route: an endpoint added goes back to the list, one the tenant refuses
    /// shows the reason on the form.
    /// </summary>
    public class ExchangeHybridEndpointControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void An_endpoint_is_added_and_one_refused_shows_the_reason()
        {
            var requests = new List<string>();
            ActionResult added, refused;
            ModelStateDictionary refusedState;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"EndpointId\":1,\"MigrationEndpointName\":\"onprem\",\"Message\":\"Success\"}"),
                    new KeyValuePair<int, string>(400, "{\"ErrorCode\":\"The migration endpoint onprem exists already, or no name was given.\"}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            requests.Add((context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + reader.ReadToEnd()).Trim());
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                var endpoint = new ExchangeEndpointsModel { MigrationEndpointName = "onprem", O365OrganizationId = 4, ExchangeOrganizationId = 7, MaxConcurrentMigrations = 20, MaxConcurrentIncrementalSyncs = 10 };
                added = new ExchangeHybridEndpointController().AddEndpoint(endpoint);
                var controller = new ExchangeHybridEndpointController();
                refused = controller.AddEndpoint(endpoint);
                refusedState = controller.ModelState;
                Assert.True(server.Wait(10000));
            }

            Assert.StartsWith("POST /office365/migration-endpoint {", requests[0]);
            Assert.Contains("\"MigrationEndpointName\":\"onprem\"", requests[0]);
            Assert.Equal("Index", ((RedirectToRouteResult)added).RouteValues["action"]);
            Assert.IsType<ViewResult>(refused);
            Assert.Contains("exists already", refusedState[string.Empty].Errors.Single().ErrorMessage);
        }
    }
}
