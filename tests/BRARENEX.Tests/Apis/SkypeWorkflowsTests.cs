using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Skype workflows' routes, through the in-memory server.
    /// </summary>
    public class SkypeWorkflowsTests
    {
        [Fact]
        public async Task A_workflow_id_below_one_matches_no_route()
        {
            using (var server = new HostingServer())
            {
                Assert.Equal(HttpStatusCode.NotFound, (await server.Send(HttpMethod.Get, "skype/workflows/0")).Status);
                Assert.Equal(HttpStatusCode.NotFound, (await server.Send(HttpMethod.Delete, "skype/workflows/-3")).Status);
                Assert.Equal(HttpStatusCode.NotFound, (await server.Send(HttpMethod.Get, "skype/workflows/0/settings")).Status);
            }
        }
    }
}
