using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The billing routes through the in-memory server as a signed-in caller: the token check accepts the token
    /// "billing-token" as the host administrator's; the users', permissions' and audit log's transactions of other
    /// groups are stood in for.
    /// </summary>
    internal static class BillingApi
    {
        public const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public static ApiServer Server(System.Action<ContainerBuilder> registrations = null)
        {
            return new ApiServer(builder =>
            {
                var tokens = new Mock<ITokenTransaction>();
                tokens.Setup(t => t.ValidateToken("billing-token", It.IsAny<string>())).Returns(new UserDto { UserId = 1, UserName = "admin", IsSubadmin = false });
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(new Mock<IUserTransaction>().Object).As<IUserTransaction>();
                var permissions = new Mock<IUserPermissionsTransaction>();
                permissions.Setup(p => p.ValidateUserRolePermissions(It.IsAny<int>(), It.IsAny<string>(), It.IsAny<HttpMethod>())).Returns(true);
                builder.RegisterInstance(permissions.Object).As<IUserPermissionsTransaction>();
                builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
                registrations?.Invoke(builder);
            });
        }

        public static Task<HttpResponseMessage> Send(ApiServer server, HttpMethod method, string path, object body = null)
        {
            var content = body == null ? null : new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            return server.SendAsync(method, path, content, "admin:billing-token");
        }

        public static async Task<JToken> Json(HttpResponseMessage response)
        {
            var text = response.Content == null ? null : await response.Content.ReadAsStringAsync();
            return string.IsNullOrEmpty(text) ? null : JToken.Parse(text);
        }

        /// <summary>
        /// The host's billing settings as the schema gives them (billing and tax off, US dollars).
        /// </summary>
        public const string ResetHostSettings = @"UPDATE ""billingconfig"" SET ""billingenabled"" = false, ""taxenabled"" = false, ""gatewayenabled"" = false,
            ""decimalprecision"" = 2, ""defaultcurrency"" = 1, ""gatewaycurrency"" = 1, ""exchangerate"" = 1 WHERE ""ownerid"" = 1";

        public static void Sql(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        public static object Scalar(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    return command.ExecuteScalar();
                }
            }
        }
    }
}
