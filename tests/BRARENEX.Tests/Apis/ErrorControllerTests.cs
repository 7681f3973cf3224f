using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Helper.Enums;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The back end's error page, answered through the in-memory server.
    /// </summary>
    public class ErrorControllerTests
    {
        [Fact]
        public async Task CustomError_JsonRequest_AnswersForbiddenWithTheStatusOfTheCode()
        {
            using (var server = new ApiServer())
            {
                var response = await server.SendAsync(HttpMethod.Get, "error/custom-error?code=" + ErrorCodes.NotFound);

                Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
                var status = JObject.Parse(await response.Content.ReadAsStringAsync());
                Assert.Equal(ErrorCodes.NotFound, (string)status["Code"]);
            }
        }
    }
}
