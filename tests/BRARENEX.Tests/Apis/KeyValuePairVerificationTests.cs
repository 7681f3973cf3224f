using System;
using System.Linq;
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
    /// The key pairs (keyvaluepair) through the in-memory server to PostgreSQL, with the real rights check.
    /// </summary>
    public class KeyValuePairVerificationTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public KeyValuePairVerificationTests()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""emailaddress"", ""password"", ""fullname"", ""firstname"", ""lastname"", ""roleid"")
                  VALUES (9301, 1, 'test-kvp-customer', 'kvp@localhost', 'x', 'Kvp Customer', 'Kvp', 'Customer', 3) ON CONFLICT DO NOTHING");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""generictableutility"" WHERE ""keyvaluepairname"" LIKE 'test-%'");
            Sql(@"DELETE FROM ""user"" WHERE ""userid"" = 9301");
        }

        [Fact]
        public async Task The_host_creates_a_key_pair_that_is_listed_and_a_second_of_that_name_conflicts()
        {
            using (var server = CreateServer())
            {
                var body = new JObject { ["KeyValuePairName"] = "test-kp1", ["KeyValuePairPath"] = "/keys/kp1.pem", ["KeyValuePairContent"] = "-----KEY-----" };
                var created = await Post(server, "t-host", body);
                Assert.Equal(HttpStatusCode.Created, created.StatusCode);
                Assert.Equal("/keys/kp1.pem", Scalar(@"SELECT ""keyvaluepairpath"" FROM ""generictableutility"" WHERE ""keyvaluepairname"" = 'test-kp1'"));

                var listed = await server.SendAsync(HttpMethod.Get, "keyvaluepair?KeyValuePairName=test-kp", authToken: "admin:t-host");
                Assert.Equal(HttpStatusCode.OK, listed.StatusCode);
                var pairs = JObject.Parse(await listed.Content.ReadAsStringAsync())["KeyValuePairs"];
                Assert.Equal("test-kp1", (string)pairs.Single()["KeyValuePairName"]);

                Assert.Equal(HttpStatusCode.Conflict, (await Post(server, "t-host", body)).StatusCode);
            }
        }

        [Fact]
        public async Task A_customer_is_refused_creating_a_key_pair()
        {
            using (var server = CreateServer())
            {
                var response = await Post(server, "t-customer",
                    new JObject { ["KeyValuePairName"] = "test-kp2", ["KeyValuePairPath"] = "/keys/kp2.pem", ["KeyValuePairContent"] = "-----KEY-----" });

                Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
                Assert.Equal("0", Scalar(@"SELECT count(*) FROM ""generictableutility"" WHERE ""keyvaluepairname"" = 'test-kp2'"));
            }
        }

        private static ApiServer CreateServer()
        {
            var tokens = new Mock<ITokenTransaction>();
            tokens.Setup(t => t.ValidateToken("t-host", It.IsAny<string>())).Returns(new UserDto { UserId = 1, IsSubadmin = false });
            tokens.Setup(t => t.ValidateToken("t-customer", It.IsAny<string>())).Returns(new UserDto { UserId = 9301, IsSubadmin = false });
            return new ApiServer(builder =>
            {
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
            });
        }

        private static Task<HttpResponseMessage> Post(ApiServer server, string token, JObject body)
        {
            var user = token == "t-host" ? "admin" : "test-kvp-customer";
            return server.SendAsync(HttpMethod.Post, "keyvaluepair", new StringContent(body.ToString(), Encoding.UTF8, "application/json"), user + ":" + token);
        }

        private static string Scalar(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        private static void Sql(string sql)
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
