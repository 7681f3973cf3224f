using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The dashboard's widgets route (widgets) through the in-memory server against the schema's widget rows (the seed admin's role).
    /// </summary>
    public class WidgetTests
    {
        [Fact]
        public async Task The_dashboard_lists_the_widgets_of_every_role_and_of_the_users_role_in_display_order()
        {
            var tokens = new Mock<ITokenTransaction>();
            tokens.Setup(t => t.ValidateToken("t", It.IsAny<string>())).Returns(new BRARENEX.Workflow.Apis.Models.User.UserDto { UserId = 1 });
            using (var server = new ApiServer(builder =>
            {
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(new Mock<IUserTransaction>().Object).As<IUserTransaction>();
            }))
            {
                var response = await server.SendAsync(HttpMethod.Get, "widgets", authToken: "admin:t");

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                var widgets = (JArray)JObject.Parse(await response.Content.ReadAsStringAsync())["Widgets"];
                // the seed's quota graph for every role, then the audit log for the host's role (the seed admin's)
                Assert.Equal(new[] { "QuotaGraph", "AuditLog" }, widgets.Select(w => (string)w["SystemName"]).ToArray());
                Assert.Equal("~/Home/QuotaGraph", (string)widgets[0]["Url"]);
            }
        }
    }
}
