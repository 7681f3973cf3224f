using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.DAL;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Services.Services;
using Moq;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Sign-in on the back end (auth-tokens) through the in-memory server against PostgreSQL, with the seeded host
    /// administrator (admin/admin123), and the token check that the other routes rest on.
    /// </summary>
    public class TokenTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public void Dispose()
        {
            Sql(@"DELETE FROM ""token""; DELETE FROM ""auditlog""; DELETE FROM ""email""; DELETE FROM ""user"" WHERE ""userid"" > 1");
        }

        private static ApiServer CreateServer()
        {
            // the token check keeps a user transaction; the users' one is not the subject here
            return new ApiServer(builder => builder.RegisterInstance(new Mock<IUserTransaction>().Object).As<IUserTransaction>());
        }

        private static Task<HttpResponseMessage> SignIn(ApiServer server, string loginName, string password)
        {
            var body = new JObject { ["LoginName"] = loginName, ["Password"] = password, ["ApplicationName"] = "BRARENEX.Web" };
            return server.SendAsync(HttpMethod.Post, "auth-tokens", new StringContent(body.ToString(), Encoding.UTF8, "application/json"));
        }

        [Fact]
        public async Task The_host_administrator_gets_a_token_that_the_token_routes_accept()
        {
            using (var server = CreateServer())
            {
                var response = await SignIn(server, "admin", "admin123");

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                var token = JObject.Parse(await response.Content.ReadAsStringAsync());
                Assert.Equal(1, (int)token["UserId"]);
                var authToken = (string)token["AuthToken"];
                Assert.False(string.IsNullOrEmpty(authToken));

                // asked with the token alone, as the panel does when it signs a user in by a token (SSO)
                var detail = await server.SendAsync(HttpMethod.Get, "auth-tokens?token=" + authToken, authToken: authToken);
                Assert.Equal(HttpStatusCode.OK, detail.StatusCode);
                Assert.Equal(1, (int)JObject.Parse(await detail.Content.ReadAsStringAsync())["UserId"]);
            }
        }

        [Theory]
        [InlineData("admin", "wrong")]
        [InlineData("nobody", "admin123")]
        public async Task Bad_credentials_get_401(string loginName, string password)
        {
            using (var server = CreateServer())
            {
                var response = await SignIn(server, loginName, password);

                Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
            }
        }

        [Fact]
        public async Task A_forgotten_login_is_mailed_to_the_accounts_address_its_confirmed_link_mails_a_new_password_and_an_unknown_one_refused()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""username"", ""password"", ""emailaddress"", ""roleid"", ""ownerid"") VALUES (51, 'forgetful', 'Old#pass1', 'forgetful@example.test', 3, 1)");
            using (var server = new ApiServer())
            {
                var response = await server.SendAsync(HttpMethod.Get, "panel-users/passwords/forgetful/request");
                var unknown = await server.SendAsync(HttpMethod.Get, "panel-users/passwords/nobody/request");

                Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
                Assert.NotEqual(HttpStatusCode.NoContent, unknown.StatusCode);
                // the mail is logged as it goes out through the seeded delivery settings, with the login and its link to the panel
                var mail = Mails("Your login").Single();
                Assert.StartsWith("<p>Your login name: forgetful</p>", mail);
                Assert.Contains("http://127.0.0.1:8081/Auth/ForgotPassword?confirmationHash=", mail);
                var hash = mail.Substring(mail.IndexOf("confirmationHash=") + 17).Split('<')[0];

                // the panel's page confirms the link: the user is given a new password, mailed to it; the link serves once
                Assert.True((bool)JObject.Parse(await (await server.SendAsync(HttpMethod.Get, "panel-users/passwords/" + hash + "/confirm")).Content.ReadAsStringAsync())["CreateNewPassword"]);
                Assert.False((bool)JObject.Parse(await (await server.SendAsync(HttpMethod.Get, "panel-users/passwords/" + hash + "/confirm")).Content.ReadAsStringAsync())["CreateNewPassword"]);
                Assert.Equal("<p>Your login name: forgetful</p><p>Your new password: " + Mails(null, @"SELECT ""password"" FROM ""user"" WHERE ""userid"" = 51").Single() + "</p>", Mails("Your password").Single());
            }
        }

        /// <summary>
        /// The bodies of the mails to forgetful@example.test with the subject, or what another query answers.
        /// </summary>
        private static List<string> Mails(string subject, string sql = @"SELECT ""emailbody"" FROM ""email"" WHERE ""toaddress"" = 'forgetful@example.test' AND ""emailsubject"" = @subject")
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    command.Parameters.AddWithValue("subject", subject ?? string.Empty);
                    using (var reader = command.ExecuteReader())
                    {
                        var values = new List<string>();
                        while (reader.Read())
                        {
                            values.Add(reader.GetString(0));
                        }
                        return values;
                    }
                }
            }
        }

        [Fact]
        public async Task A_revoked_or_unknown_token_is_refused()
        {
            using (var server = CreateServer())
            {
                var authToken = (string)JObject.Parse(await (await SignIn(server, "admin", "admin123")).Content.ReadAsStringAsync())["AuthToken"];

                var revoke = await server.SendAsync(HttpMethod.Delete, "auth-tokens?token=" + authToken, authToken: "admin:" + authToken);
                Assert.Equal(HttpStatusCode.OK, revoke.StatusCode);

                var afterRevoke = await server.SendAsync(HttpMethod.Get, "auth-tokens?token=" + authToken, authToken: "admin:" + authToken);
                Assert.Equal(HttpStatusCode.Unauthorized, afterRevoke.StatusCode);

                var unknown = await server.SendAsync(HttpMethod.Get, "auth-tokens?token=x", authToken: "admin:not-issued");
                Assert.Equal(HttpStatusCode.Unauthorized, unknown.StatusCode);
            }
        }

        [Fact]
        public void A_user_of_another_role_is_not_the_host()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""username"", ""password"", ""roleid"", ""ownerid"") VALUES (50, 'customer1', 'secret', 3, 1)");
            var users = new UserDataService(new UserDal(), new UserGroupDal(), new UserGroupPermissionDal(), new UowProvider());

            var customer = users.UserGetById(50);
            var host = users.UserGetById(1);

            Assert.False(customer.IsHost);
            Assert.Equal("Client", customer.UserRoleSystemName);
            Assert.True(host.IsHost);
        }

        private static void Sql(string sql)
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
    }
}
