using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web.Http;
using BRARENEX.Workflow.Apis;
using BRARENEX.Workflow.Apis.Helper.Enums;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The back end's error page, answered through Web API's in-memory server configured by the program's own
    /// configuration method (the one Application_Start calls).
    /// </summary>
    public class ErrorControllerTests
    {
        [Fact]
        public async Task CustomError_JsonRequest_AnswersForbiddenWithTheStatusOfTheCode()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);

            using (var server = new HttpServer(config))
            using (var client = new HttpClient(server))
            {
                var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/error/custom-error?code=" + ErrorCodes.NotFound);
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await client.SendAsync(request);

                Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
                var status = JObject.Parse(await response.Content.ReadAsStringAsync());
                Assert.Equal(ErrorCodes.NotFound, (string)status["Code"]);
            }
        }
    }
}
