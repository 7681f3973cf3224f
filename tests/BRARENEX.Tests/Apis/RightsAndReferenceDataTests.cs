using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Models.PermissionCategory;
using BRARENEX.Workflow.Apis.Transactions;
using Newtonsoft.Json.Linq;
using Xunit;
using static BRARENEX.Tests.Apis.UsersTests;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Roles, the rights check and the reference lists through the in-memory server to PostgreSQL
    /// (the seeded roles, restrictions and reference rows of the schema), and the rules of the
    /// rights check: a role's restriction refuses the methods it does not allow, on its item and on
    /// the item's "Item-Action" permissions, and a user's own restriction comes before its role's.
    /// </summary>
    public class RightsAndReferenceDataTests : IDisposable
    {
        public void Dispose()
        {
            Sql(@"DELETE FROM ""token"" WHERE ""userid"" IN (SELECT ""userid"" FROM ""user"" WHERE ""username"" LIKE 'test-%');
                  DELETE FROM ""userpermission"" WHERE ""userid"" IN (SELECT ""userid"" FROM ""user"" WHERE ""username"" LIKE 'test-%');
                  DELETE FROM ""user"" WHERE ""username"" LIKE 'test-%'; DELETE FROM ""usergateway"" WHERE ""acceptedcreditcardtypeids"" = '1,3';
                  UPDATE ""permission_category_permission"" SET ""permission_name"" = 'Create users', ""permission_description"" = 'Add customers and resellers'
                      WHERE ""permission_code"" = 'Users.Create'");
        }

        [Fact]
        public async Task The_roles_the_reference_lists_and_the_hosting_services_answer_from_the_database()
        {
            using (var server = CreateServer())
            {
                var token = await SignIn(server, "admin", "admin123");

                Assert.Equal(new[] { "Host", "Reseller", "Client" }, (await Get(server, "user-roles", token))["UserRoles"].Select(r => (string)r["DisplayName"]));
                Assert.Contains("Canada", (await Get(server, "system-entities/countries", token))["Countries"].Select(c => (string)c["CountryName"]));
                Assert.Equal(new[] { "Ontario", "Quebec" }, (await Get(server, "system-entities/states/2", token))["States"].Select(s => (string)s["StateName"]));
                Assert.Equal(new[] { "de-DE" }, (await Get(server, "system-entities/languages/de-DE", token))["Languages"].Select(l => (string)l["LanguageName"]));
                Assert.Equal(new[] { "Open", "Pending", "Closed" }, (await Get(server, "system-entities/ticket-statuses", token))["TypeItems"].Select(i => (string)i["SystemName"]));
                Assert.Equal("SharedMailbox", (string)(await Get(server, "system-entities/exchange/mailbox-types", token))["TypeItems"].First(i => (int)i["TypeItemId"] == 3)["SystemName"]);
                Assert.Equal(new[] { "Informal", "Formal" }, (await Get(server, "system-entities/skype/participation-policy-types", token))["TypeItems"].Select(i => (string)i["SystemName"]));
                Assert.Equal("Off", (string)(await Get(server, "system-entities/vm-status-types", token))["TypeItems"].First(i => (int)i["TypeItemId"] == 3)["SystemName"]);
                Assert.Equal(new[] { "Windows", "Linux" }, (await Get(server, "platforms", token))["Platforms"].Select(p => (string)p["SystemName"]));
                Assert.Equal(new[] { "Apache", "IIS" }, (await Get(server, "providers?RoleName=Web", token))["ProviderTypes"].Select(p => (string)p["SystemName"]));
                Assert.Equal(new[] { "Databases", "DNS", "Mail", "Websites" }, (await Get(server, "composite-resources/categories", token))["HostingServices"].Select(h => (string)h["DisplayName"]));
            }
        }

        [Fact]
        public async Task The_card_types_are_listed_a_card_number_tells_its_type_and_the_owners_gateways_make_them_available_to_its_customer()
        {
            Sql(@"INSERT INTO ""usergateway"" (""gatewayid"", ""ownerid"", ""acceptedcreditcardtypeids"") VALUES (1, 1, '1,3')");
            Sql(@"INSERT INTO ""user"" (""username"", ""password"", ""roleid"", ""ownerid"") VALUES ('test-cust8', 'Secret#12', 3, 1)");
            using (var server = CreateServer())
            {
                var token = await SignIn(server, "admin", "admin123");

                Assert.Equal(new[] { "Visa", "MasterCard", "Amex" }, (await Get(server, "system-entities/credit-card-types", token))["CreditCardTypes"].Select(t => (string)t["CreditCardTypeSystemName"]));
                Assert.Equal("MasterCard", (string)(await Get(server, "system-entities/credit-card-types/2221000000000009", token))["CreditCardTypeSystemName"]);
                Assert.Equal(0, (int)(await Get(server, "system-entities/credit-card-types/1234", token))["CreditCardTypeId"]);
                Assert.Equal(new[] { true, false, true }, (await Get(server, "system-entities/user-credit-card-types", await SignIn(server, "test-cust8", "Secret#12")))["CreditCardTypes"].Select(t => (bool)t["IsAvailable"]));
            }
        }

        [Fact]
        public async Task A_customer_is_refused_what_its_role_is_restricted_from_and_the_host_changes_a_category()
        {
            Sql(@"INSERT INTO ""user"" (""username"", ""password"", ""roleid"", ""ownerid"") VALUES ('test-cust9', 'Secret#12', 3, 1)");
            using (var server = CreateServer())
            {
                var customer = await SignIn(server, "test-cust9", "Secret#12");
                var host = await SignIn(server, "admin", "admin123");

                Assert.Equal(HttpStatusCode.Forbidden, (await Send(server, HttpMethod.Get, "permission-category", customer)).StatusCode);
                Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Get, "system-entities/countries", customer)).StatusCode);

                var categories = await Get(server, "permission-category", host);
                var users = categories["PermissionCategories"].First(c => (string)c["CategoryName"] == "Users");
                var create = users["CategoryPermissions"].First(p => (string)p["SubCategoryName"] == "Create");
                var update = new JObject
                {
                    ["CategoryId"] = users["CategoryId"],
                    ["CategoryPermissions"] = new JArray(new JObject
                    {
                        ["PermissionId"] = create["PermissionId"], ["PermissionName"] = "Add users", ["PermissionDescription"] = "customers only",
                        ["EditableInd"] = true, ["PermissionType"] = "parent", ["InheritFlag"] = false
                    })
                };
                var answer = await Send(server, HttpMethod.Put, "permission-category/3", host, update);
                Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
                Assert.Equal("Add users|customers only", Row("SELECT permission_name, permission_description FROM permission_category_permission WHERE permission_id = " + (int)create["PermissionId"]));
                Assert.Equal(HttpStatusCode.Forbidden, (await Send(server, HttpMethod.Put, "permission-category/3", customer, update)).StatusCode);
            }
        }

        [Fact]
        public void A_restriction_refuses_the_methods_it_does_not_allow_and_the_users_own_comes_first()
        {
            Sql(@"INSERT INTO ""user"" (""username"", ""roleid"", ""ownerid"") VALUES ('test-cust8', 3, 1)");
            var customerId = int.Parse(Row("SELECT userid FROM \"user\" WHERE username = 'test-cust8'"));
            var rights = new UserPermissionsTransaction();

            Assert.False(rights.ValidateUserRolePermissions(customerId, "Configurations", HttpMethod.Get));
            Assert.True(rights.ValidateUserRolePermissions(1, "Configurations", HttpMethod.Get));
            Assert.True(rights.ValidateUserRolePermissions(customerId, "Servers", HttpMethod.Delete));
            var panel = rights.ValidateUserRolePermissions(new PanelPermissionsDto
            {
                UserId = customerId,
                Permissions = new List<PanelPermissionDto> { new PanelPermissionDto { PermissionName = "Configurations-UpdatePasswordComplexity" }, new PanelPermissionDto { PermissionName = "Currency-ListCurrencies" } }
            });
            Assert.Equal(new[] { false, true }, panel.Permissions.Select(p => p.IsPermitted));

            rights.AssignDefaultPermissionsForUser(customerId);
            Sql(@"UPDATE ""userpermission"" SET ""isreadallowed"" = true WHERE ""userid"" = " + customerId + @" AND ""userpermissionname"" = 'Configurations'");

            Assert.True(rights.ValidateUserRolePermissions(customerId, "Configurations", HttpMethod.Get));
            Assert.False(rights.ValidateUserRolePermissions(customerId, "Configurations", HttpMethod.Post));
            Assert.False(rights.ValidateUserRolePermissions(customerId, "PermissionCategory", HttpMethod.Get));
        }

        private static async Task<JObject> Get(ApiServer server, string path, string token)
        {
            var response = await Send(server, HttpMethod.Get, path, token);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JObject.Parse(await response.Content.ReadAsStringAsync());
        }
    }
}
