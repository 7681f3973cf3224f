using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The callers of the support routes' tests: the host administrator (1) and two customers of
    /// the host (rows of the user table the tests add), each with a token ("admin:admin-token",
    /// "customer:customer-token", "stranger:stranger-token") and every right; and the calls they
    /// make through the in-memory server.
    /// </summary>
    internal static class SupportApi
    {
        public const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";
        public const int CustomerId = 9301;
        public const int StrangerId = 9302;
        public const string Admin = "admin:admin-token";
        public const string Customer = "customer:customer-token";
        public const string Stranger = "stranger:stranger-token";

        public static void AddCustomers()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""emailaddress"", ""roleid"") VALUES
                  (9301, 1, 'customer', 'customer@example.test', 3), (9302, 1, 'stranger', 'stranger@example.test', 3)");
        }

        public static void RemoveCustomers()
        {
            Sql(@"DELETE FROM ""user"" WHERE ""userid"" IN (9301, 9302)");
        }

        public static UserDto User(int userId)
        {
            switch (userId)
            {
                case 1: return new UserDto { UserId = 1, UserName = "admin", EmailAddress = "admin@localhost", IsSubadmin = false };
                case CustomerId: return new UserDto { UserId = CustomerId, UserName = "customer", EmailAddress = "customer@example.test", OwnerId = 1, IsSubadmin = false };
                default: return new UserDto { UserId = StrangerId, UserName = "stranger", EmailAddress = "stranger@example.test", OwnerId = 1, IsSubadmin = false };
            }
        }

        public static ApiServer CreateServer()
        {
            var tokens = new Mock<ITokenTransaction>();
            tokens.Setup(t => t.ValidateToken("admin-token", It.IsAny<string>())).Returns(User(1));
            tokens.Setup(t => t.ValidateToken("customer-token", It.IsAny<string>())).Returns(User(CustomerId));
            tokens.Setup(t => t.ValidateToken("stranger-token", It.IsAny<string>())).Returns(User(StrangerId));
            var users = new Mock<IUserTransaction>();
            users.Setup(u => u.GetUserDetails(It.IsAny<int>(), It.IsAny<bool>())).Returns((int id, bool role) => User(id));
            var permissions = new Mock<IUserPermissionsTransaction>();
            permissions.Setup(p => p.ValidateUserRolePermissions(It.IsAny<int>(), It.IsAny<string>(), It.IsAny<HttpMethod>())).Returns(true);
            return new ApiServer(builder =>
            {
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(users.Object).As<IUserTransaction>();
                builder.RegisterInstance(permissions.Object).As<IUserPermissionsTransaction>();
                builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
            });
        }

        /// <summary>
        /// Sends the call and returns its JSON answer (null when it has none), after checking its
        /// status.
        /// </summary>
        public static async Task<JToken> Send(this ApiServer server, HttpMethod method, string path, string token, JObject body = null, HttpStatusCode expected = HttpStatusCode.OK)
        {
            var content = body == null ? null : new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            var response = await server.SendAsync(method, path, content, token);
            var text = await response.Content.ReadAsStringAsync();
            Assert.True(expected == response.StatusCode, response.StatusCode + ": " + text);
            return string.IsNullOrEmpty(text) ? null : JToken.Parse(text);
        }

        public static void Sql(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
