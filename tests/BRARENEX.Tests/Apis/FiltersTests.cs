using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using Autofac;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Authentication;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The rules of the back end's filters (token, rights, model validation), as the program's configuration
    /// registers them, through the in-memory server.
    /// </summary>
    public class FiltersTests
    {
        private const int UserId = 5;
        private const string ValidToken = "admin:valid-token";

        private readonly Mock<ITokenTransaction> _tokens = new Mock<ITokenTransaction>();
        private readonly Mock<IUserPermissionsTransaction> _permissions = new Mock<IUserPermissionsTransaction>();

        public FiltersTests()
        {
            _tokens.Setup(t => t.ValidateToken("valid-token", It.IsAny<string>())).Returns(new UserDto { UserId = UserId, IsSubadmin = false });
            _permissions.Setup(p => p.ValidateUserRolePermissions(UserId, "FiltersProbe", It.IsAny<HttpMethod>())).Returns(true);
        }

        private ApiServer CreateServer()
        {
            return new ApiServer(builder =>
            {
                builder.RegisterInstance(_tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(new Mock<IUserTransaction>().Object).As<IUserTransaction>();
                builder.RegisterInstance(_permissions.Object).As<IUserPermissionsTransaction>();
            });
        }

        [Fact]
        public async Task Request_WithoutAValidToken_IsRefused()
        {
            using (var server = CreateServer())
            {
                var response = await server.SendAsync(HttpMethod.Get, "filters-probe", authToken: "admin:expired-token");

                Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
            }
        }

        [Fact]
        public async Task Request_WithoutTheRight_IsRefused()
        {
            _permissions.Setup(p => p.ValidateUserRolePermissions(UserId, "FiltersProbe", HttpMethod.Get)).Returns(false);

            using (var server = CreateServer())
            {
                var response = await server.SendAsync(HttpMethod.Get, "filters-probe", authToken: ValidToken);

                Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
            }
        }

        [Fact]
        public async Task Model_FailingValidation_GetsTheErrorAnswer()
        {
            using (var server = CreateServer())
            {
                var content = new StringContent("{\"LoginName\":\"admin\"}", Encoding.UTF8, "application/json");
                var response = await server.SendAsync(HttpMethod.Post, "filters-probe", content, ValidToken);

                Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
                var answer = JObject.Parse(await response.Content.ReadAsStringAsync());
                Assert.Equal(2, ((JArray)answer["Errors"]).Count);
            }
        }
    }

    /// <summary>
    /// Stands for the product's base controller (the filters' rules apply to the controllers built on it).
    /// </summary>
    public abstract class ProbeControllerBase : ApiController
    {
    }

    [RoutePrefix("filters-probe")]
    [ValidateRights]
    public class FiltersProbeController : ProbeControllerBase
    {
        [Route("")]
        [HttpGet]
        public IHttpActionResult Get()
        {
            return Ok();
        }

        [ValidateModel]
        [Route("")]
        [HttpPost]
        public IHttpActionResult Post(AuthenticationDto input)
        {
            return Ok();
        }
    }
}
