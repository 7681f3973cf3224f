using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.User;
using Autofac;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The panel's users (panel-users) through the in-memory server to PostgreSQL, signed in as the
    /// seeded host administrator, and the rules the routes rest on: a caller reaches only the users
    /// of its hierarchy, a login name is held once, a deleted user frees it.
    /// </summary>
    public class UsersTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public void Dispose()
        {
            Sql(@"DELETE FROM ""token"" WHERE ""userid"" IN (SELECT ""userid"" FROM ""user"" WHERE ""username"" LIKE 'test-%');
                  DELETE FROM ""userbillingprofile"" WHERE ""userid"" IN (SELECT ""userid"" FROM ""user"" WHERE ""username"" LIKE 'test-%');
                  DELETE FROM ""userprofile"" WHERE ""userid"" IN (SELECT ""userid"" FROM ""user"" WHERE ""username"" LIKE 'test-%');
                  DELETE FROM ""customfield"";
                  DELETE FROM ""user"" WHERE ""username"" LIKE 'test-%'");
        }

        [Fact]
        public async Task The_host_adds_lists_edits_disables_enables_and_deletes_a_user()
        {
            using (var server = CreateServer())
            {
                var token = await SignIn(server, "admin", "admin123");

                var added = await Send(server, HttpMethod.Post, "panel-users", token, new JObject
                {
                    ["UserName"] = "test-res1", ["EmailAddress"] = "res1@example.com", ["Password"] = "Secret#12", ["RoleId"] = 2
                });
                Assert.Equal(HttpStatusCode.Created, added.StatusCode);
                var resellerId = (int)JObject.Parse(await added.Content.ReadAsStringAsync())["UserId"];
                Assert.Equal("2|res1@example.com|0", Row("SELECT roleid, emailaddress, COALESCE(isdisabled, 0) FROM \"user\" WHERE userid = " + resellerId));

                var noName = await Send(server, HttpMethod.Post, "panel-users", token, new JObject
                {
                    ["UserName"] = "", ["EmailAddress"] = "x@example.com", ["Password"] = "Secret#12", ["RoleId"] = 3
                });
                Assert.Equal(HttpStatusCode.BadRequest, noName.StatusCode);
                var twice = await Send(server, HttpMethod.Post, "panel-users", token, new JObject
                {
                    ["UserName"] = "TEST-res1", ["EmailAddress"] = "other@example.com", ["Password"] = "Secret#12", ["RoleId"] = 3
                });
                Assert.Contains(UserValidationMessage.InvalidLegalNameMsg, await twice.Content.ReadAsStringAsync());
                Assert.Equal("1", Row("SELECT count(*) FROM \"user\" WHERE lower(username) = 'test-res1'"));

                var listed = JObject.Parse(await (await Send(server, HttpMethod.Get, "panel-users?UserName=test-res", token)).Content.ReadAsStringAsync());
                Assert.Equal(new[] { "test-res1" }, listed["Users"].Select(u => (string)u["UserName"]));

                var edited = await Send(server, HttpMethod.Put, "panel-users/" + resellerId, token, new JObject
                {
                    ["EmailAddress"] = "sales@example.com", ["Password"] = "Secret#34", ["Description"] = "reseller"
                });
                Assert.Equal(HttpStatusCode.OK, edited.StatusCode);
                Assert.Equal((await Send(server, HttpMethod.Put, "panel-users/" + resellerId + "/disable", token, new JObject())).StatusCode, HttpStatusCode.NoContent);
                Assert.Equal("sales@example.com|reseller|1", Row("SELECT emailaddress, description, isdisabled FROM \"user\" WHERE userid = " + resellerId));
                await Send(server, HttpMethod.Put, "panel-users/" + resellerId + "/enable", token);
                Assert.Equal("0", Row("SELECT isdisabled FROM \"user\" WHERE userid = " + resellerId));

                // a customer the reseller made shows the reseller as its owner
                var customer = new UsersTransaction().AddUser(new AddUserDto { UserName = "test-cust1", EmailAddress = "c1@example.com", Password = "Secret#12", RoleId = 3, OwnerId = resellerId });
                var details = JObject.Parse(await (await Send(server, HttpMethod.Get, "panel-users/" + customer.UserId, token)).Content.ReadAsStringAsync());
                Assert.Equal("test-res1", (string)details["OwnerName"]);
                Assert.Null(details["Password"]);
                await Send(server, HttpMethod.Put, "panel-users/" + customer.UserId + "/change-ownership", token);
                Assert.Equal("1", Row("SELECT ownerid FROM \"user\" WHERE userid = " + customer.UserId));

                Assert.Equal(HttpStatusCode.NoContent, (await Send(server, HttpMethod.Delete, "panel-users/" + customer.UserId, token)).StatusCode);
                Assert.Equal("test-cust1(DEL-" + customer.UserId + ")|True", Row("SELECT username, isdeleted FROM \"user\" WHERE userid = " + customer.UserId));
            }
        }

        [Fact]
        public void A_reseller_reaches_only_the_users_of_its_hierarchy()
        {
            using (new ApiServer())
            {
                var users = new UsersTransaction();
                int resellerA = Add(users, "test-resa", 2, 1), resellerB = Add(users, "test-resb", 2, 1);
                int customerA = Add(users, "test-custa", 3, resellerA), staffA = Add(users, "test-staffa", 3, customerA), customerB = Add(users, "test-custb", 3, resellerB);

                Assert.Equal(new[] { "test-custa", "test-staffa" }, users.GetAllUsers(new UsersSearchDto(), resellerA, resellerA).Users.Select(u => u.UserName));
                Assert.Equal(new[] { "test-custa" }, users.GetAllUsers(new UsersSearchDto { DirectChild = true }, resellerA, resellerA).Users.Select(u => u.UserName));
                Assert.Contains("test-custb", users.GetAllUsers(new UsersSearchDto(), 1, 0).Users.Select(u => u.UserName));

                Assert.Equal("test-custa", users.GetUserById(staffA, resellerA, resellerA).OwnerName);
                var refused = Assert.Throws<ApiException>(() => users.GetUserById(customerB, resellerA, resellerA));
                Assert.Equal(ExceptionType.AccessDenied, refused.Type);
                Assert.Throws<ApiException>(() => users.DisableUser(customerB, resellerA, resellerA, false));
                Assert.Equal("0", Row("SELECT COALESCE(isdisabled, 0) FROM \"user\" WHERE userid = " + customerB));
            }
        }

        [Fact]
        public void A_login_name_is_held_once_until_its_user_is_deleted()
        {
            using (new ApiServer())
            {
                var users = new UsersTransaction();
                int reseller = Add(users, "test-resc", 2, 1), customer = Add(users, "test-custc", 3, reseller);
                Add(users, "test-staffc", 3, customer);

                Assert.False(users.IsLegalNameAvailable("Test-CustC"));
                Assert.True(users.IsDirectChildExists("test-custc", reseller));
                Assert.False(users.IsDirectChildExists("test-staffc", reseller));
                Assert.True(users.IsNotDescendant("test-staffc", reseller));
                Assert.False(users.IsNotDescendant("test-custc", reseller));

                users.DeleteUserById(customer, 1, 1, false, false, 0, true);

                Assert.True(users.IsLegalNameAvailable("test-custc"));
                Assert.True(users.IsLegalNameAvailable("test-staffc"));
                Assert.False(users.IsLegalNameAvailable("test-resc"));
            }
        }

        /// <summary>
        /// The in-memory server; the audit log (another group's) is not the subject here.
        /// </summary>
        [Fact]
        public async Task A_custom_field_is_filled_on_a_users_profile_and_read_back()
        {
            using (var server = CreateServer())
            {
                var token = await SignIn(server, "admin", "admin123");
                var field = JObject.Parse(await (await Send(server, HttpMethod.Post, "panel-conf/custom-fields", token,
                    new JObject { ["FieldName"] = "Department", ["IsGeneral"] = true })).Content.ReadAsStringAsync());
                var userId = Add(new UsersTransaction(), "test-cf1", 3, 1);

                var saved = await Send(server, HttpMethod.Put, "panel-users/" + userId + "/general-profile", token, new JObject
                {
                    ["FirstName"] = "Ann", ["LastName"] = "Lee", ["Country"] = 1, ["State"] = "CA", ["City"] = "Fresno", ["StreetAddress"] = "1 Main St",
                    ["EmailAddress"] = "ann@example.com", ["PhoneNo"] = "555-0100", ["CustomFields"] = new JArray(new JObject { ["CustomFieldId"] = field["CustomFieldId"], ["Value"] = "Sales & <Support>" })
                });
                Assert.Equal(HttpStatusCode.NoContent, saved.StatusCode);

                var profile = JObject.Parse(await (await Send(server, HttpMethod.Get, "panel-users/" + userId + "/general-profile", token)).Content.ReadAsStringAsync());
                var value = Assert.Single(profile["CustomFields"]);
                Assert.Equal((int)field["CustomFieldId"], (int)value["CustomFieldId"]);
                Assert.Equal("Sales & <Support>", (string)value["Value"]);
            }
        }

        internal static ApiServer CreateServer()
        {
            return new ApiServer(builder => builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>());
        }

        private static int Add(UsersTransaction users, string name, int roleId, int ownerId)
        {
            return users.AddUser(new AddUserDto { UserName = name, EmailAddress = name + "@example.com", Password = "Secret#12", RoleId = roleId, OwnerId = ownerId }).UserId;
        }

        internal static async Task<string> SignIn(ApiServer server, string loginName, string password)
        {
            var body = new JObject { ["LoginName"] = loginName, ["Password"] = password, ["ApplicationName"] = "BRARENEX.Web" };
            var response = await server.SendAsync(HttpMethod.Post, "auth-tokens", new StringContent(body.ToString(), Encoding.UTF8, "application/json"));
            return loginName + ":" + (string)JObject.Parse(await response.Content.ReadAsStringAsync())["AuthToken"];
        }

        internal static Task<HttpResponseMessage> Send(ApiServer server, HttpMethod method, string path, string token, JObject body = null)
        {
            var content = body == null ? null : new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            return server.SendAsync(method, path, content, token);
        }

        internal static string Row(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    return reader.Read() ? string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i)))) : null;
                }
            }
        }

        internal static void Sql(string sql)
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
