using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The panel's own configuration through the back end's routes against PostgreSQL: the custom
    /// fields an owner adds to its users, the custom menu entries it adds to their menu, and the
    /// display settings.
    /// </summary>
    public class PanelConfTests : IDisposable
    {
        public PanelConfTests()
        {
            SupportApi.AddCustomers();
        }

        public void Dispose()
        {
            SupportApi.Sql(@"DELETE FROM ""customfield""; DELETE FROM ""custommenu""; DELETE FROM cm.menuusers");
            SupportApi.Sql(@"UPDATE ""configurations"" SET ""configvalue"" = '{""ConfigurationItems"":[{""SystemName"":""LEFT_TOP_MENU_TITLE"",""Value"":""BRARENEX""},{""SystemName"":""LEFT_SIDE_MENU_TITLE"",""Value"":""Menu""}]}' WHERE ""section"" = 'DisplaySettings' AND ""userid"" = 1");
            SupportApi.Sql(@"DELETE FROM ""configurations"" WHERE ""configname"" = 'VmWebSetting' OR ""userid"" = " + SupportApi.CustomerId);
            SupportApi.RemoveCustomers();
        }

        [Fact]
        public async Task Custom_fields_are_added_searched_by_name_renamed_and_deleted_and_an_unknown_one_is_an_error()
        {
            using (var server = SupportApi.CreateServer())
            {
                var added = await server.Send(HttpMethod.Post, "panel-conf/custom-fields", SupportApi.Admin, new JObject { ["FieldName"] = "VAT number", ["Tag"] = "vat" });
                var fieldId = (int)added["CustomFieldId"];
                Assert.Equal("Success", (string)added["Status"]["StatusCode"]);
                await server.Send(HttpMethod.Post, "panel-conf/custom-fields", SupportApi.Admin, new JObject { ["FieldName"] = "Department" });
                // another account's field is kept as its own and listed to it alone
                await server.Send(HttpMethod.Post, "panel-conf/custom-fields", SupportApi.Stranger, new JObject { ["FieldName"] = "Shoe size" });
                Assert.Equal(new[] { "Shoe size" }, (await server.Send(HttpMethod.Get, "panel-conf/custom-fields", SupportApi.Stranger))["CustomFields"].Select(f => (string)f["FieldName"]));

                Assert.Equal(2, (int)(await server.Send(HttpMethod.Get, "panel-conf/custom-fields", SupportApi.Admin))["TotalRecords"]);
                var vat = await server.Send(HttpMethod.Get, "panel-conf/custom-fields?CustomFieldName=vat", SupportApi.Admin);
                var found = Assert.Single(vat["CustomFields"]);
                Assert.Equal("VAT number", (string)found["FieldName"]);
                Assert.Equal("vat", (string)found["Tag"]);

                await server.Send(HttpMethod.Put, "panel-conf/custom-fields/" + fieldId, SupportApi.Admin, new JObject { ["FieldName"] = "VAT id", ["IsGeneral"] = true });
                var field = await server.Send(HttpMethod.Get, "panel-conf/custom-fields/" + fieldId, SupportApi.Admin);
                var details = field["CustomFieldDetails"];
                Assert.True((bool)field["IsGeneral"]);
                Assert.Equal("VAT id", (string)details["CustomFieldName"]);
                Assert.Equal(System.DateTime.Now.Year, ((System.DateTime)details["CreatedDate"]).Year);
                // a flag cleared on the edit form is saved
                await server.Send(HttpMethod.Put, "panel-conf/custom-fields/" + fieldId, SupportApi.Admin, new JObject { ["FieldName"] = "VAT id", ["IsGeneral"] = false });
                Assert.False((bool)(await server.Send(HttpMethod.Get, "panel-conf/custom-fields/" + fieldId, SupportApi.Admin))["IsGeneral"]);

                await server.Send(HttpMethod.Delete, "panel-conf/custom-fields/" + fieldId, SupportApi.Admin);
                Assert.Equal(new[] { "Department" }, (await server.Send(HttpMethod.Get, "panel-conf/custom-fields", SupportApi.Admin))["CustomFields"].Select(f => (string)f["FieldName"]));
                Assert.Equal("Error", (string)(await server.Send(HttpMethod.Delete, "panel-conf/custom-fields/999999", SupportApi.Admin))["ErrorCode"]);
            }
        }

        [Fact]
        public async Task A_custom_menu_entry_linked_to_users_is_seen_by_them_only_and_its_links_are_rewritten_on_update()
        {
            using (var server = SupportApi.CreateServer())
            {
                var added = await server.Send(HttpMethod.Post, "panel-conf/menu-items/custom", SupportApi.Admin,
                    new JObject { ["DisplayName"] = "Status page", ["Url"] = "http://status.example.test", ["ParentMenuItemName"] = "Main", ["Users"] = Users(SupportApi.CustomerId) });
                var menuItemId = (int)added["MenuItemId"];
                await server.Send(HttpMethod.Post, "panel-conf/menu-items/custom", SupportApi.Stranger,
                    new JObject { ["DisplayName"] = "Mine", ["Url"] = "http://mine.example.test", ["ParentMenuItemName"] = "Main", ["Users"] = Users(SupportApi.StrangerId) });
                var everyone = await server.Send(HttpMethod.Post, "panel-conf/menu-items/custom", SupportApi.Admin,
                    new JObject { ["DisplayName"] = "Everyone", ["Url"] = "http://all.example.test", ["ParentMenuItemName"] = "Main", ["IsMain"] = true, ["AllUsers"] = true });
                // its details (the edit form) keep it in the main menu and its owner
                var everyonesDetails = await server.Send(HttpMethod.Get, "panel-conf/menu-items/custom/" + everyone["MenuItemId"], SupportApi.Admin);
                Assert.Equal(new[] { true, true }, new[] { (bool)everyonesDetails["IsMain"], (int)everyonesDetails["OwnerId"] > 0 });
                // saved by another account it stays the host's, with the credentials' field names it is given
                await server.Send(HttpMethod.Put, "panel-conf/menu-items/custom/" + everyone["MenuItemId"], SupportApi.Stranger, new JObject { ["DisplayName"] = "Everyone", ["Url"] = "http://all.example.test",
                    ["ParentMenuItemName"] = "Main", ["IsMain"] = true, ["AllUsers"] = true, ["PostHCCredentials"] = true, ["UserNameVar"] = "login", ["UserPasswordVar"] = "pwd" });
                var resaved = await server.Send(HttpMethod.Get, "panel-conf/menu-items/custom/" + everyone["MenuItemId"], SupportApi.Admin);
                Assert.Equal(new[] { (string)everyonesDetails["OwnerId"], "True", "login", "pwd" }, new[] { "OwnerId", "PostHCCredentials", "UserNameVar", "UserPasswordVar" }.Select(name => (string)resaved[name]));
                // another account's entry for its own users, and the host's for itself alone, are not the customer's
                await server.Send(HttpMethod.Post, "panel-conf/menu-items/custom", SupportApi.Stranger,
                    new JObject { ["DisplayName"] = "Strangers users", ["Url"] = "http://users.example.test", ["ParentMenuItemName"] = "Main", ["MyUsers"] = true });
                await server.Send(HttpMethod.Post, "panel-conf/menu-items/custom", SupportApi.Admin,
                    new JObject { ["DisplayName"] = "Host only", ["Url"] = "http://host.example.test", ["ParentMenuItemName"] = "Main" });

                var customers = await server.Send(HttpMethod.Get, "panel-conf/menu-items/custom", SupportApi.Customer);
                Assert.Equal(new[] { "Status page", "Everyone" }, customers["CustomMenuItems"].Select(item => (string)item["DisplayName"]));
                Assert.Equal(new[] { false, true }, customers["CustomMenuItems"].Select(item => (bool)item["IsMain"]));

                await server.Send(HttpMethod.Put, "panel-conf/menu-items/custom/" + menuItemId, SupportApi.Admin,
                    new JObject { ["DisplayName"] = "Status", ["Url"] = "http://status.example.test", ["ParentMenuItemName"] = "Main", ["Users"] = Users(SupportApi.StrangerId) });
                var details = await server.Send(HttpMethod.Get, "panel-conf/menu-items/custom/" + menuItemId, SupportApi.Customer);
                Assert.Equal("Status", (string)details["DisplayName"]);
                Assert.Equal(SupportApi.StrangerId, (int)Assert.Single(details["Users"])["id"]);
                Assert.Equal(new[] { "Everyone" }, (await server.Send(HttpMethod.Get, "panel-conf/menu-items/custom", SupportApi.Customer))["CustomMenuItems"].Select(item => (string)item["DisplayName"]));

                await server.Send(HttpMethod.Delete, "panel-conf/menu-items/custom/" + menuItemId, SupportApi.Admin);
                Assert.Equal(new[] { "Mine", "Everyone", "Strangers users" }, (await server.Send(HttpMethod.Get, "panel-conf/menu-items/custom", SupportApi.Stranger))["CustomMenuItems"].Select(item => (string)item["DisplayName"]));
            }
        }

        private static JArray Users(int userId)
        {
            return new JArray(new JObject { ["id"] = userId });
        }

        [Fact]
        public async Task The_display_settings_are_saved_as_the_callers_accounts_and_a_customer_without_its_own_reads_the_hosts()
        {
            using (var server = SupportApi.CreateServer())
            {
                await server.Send(HttpMethod.Put, "settings/display-settings", SupportApi.Admin, new JObject
                {
                    ["UserId"] = SupportApi.CustomerId,
                    ["ConfigurationItems"] = new JArray(new JObject { ["SystemName"] = "LEFT_TOP_MENU_TITLE", ["Value"] = "Acme hosting" })
                });

                // saved for the caller's account whatever user the body names; a customer without its own reads the host's
                foreach (var token in new[] { SupportApi.Admin, SupportApi.Customer })
                {
                    var settings = await server.Send(HttpMethod.Get, "settings/display-settings", token);
                    var item = Assert.Single(settings["ConfigurationItems"]);
                    Assert.Equal("LEFT_TOP_MENU_TITLE", (string)item["SystemName"]);
                    Assert.Equal("Acme hosting", (string)item["ItemMetaData"]["Value"]);
                }

                // a customer's own are saved as its own, the host's stay
                await server.Send(HttpMethod.Put, "settings/display-settings", SupportApi.Customer,
                    new JObject { ["ConfigurationItems"] = new JArray(new JObject { ["SystemName"] = "LEFT_TOP_MENU_TITLE", ["Value"] = "Customer hosting" }) });
                Assert.Equal("Customer hosting", (string)(await server.Send(HttpMethod.Get, "settings/display-settings", SupportApi.Customer))["ConfigurationItems"][0]["ItemMetaData"]["Value"]);
                Assert.Equal("Acme hosting", (string)(await server.Send(HttpMethod.Get, "settings/display-settings", SupportApi.Admin))["ConfigurationItems"][0]["ItemMetaData"]["Value"]);
            }
        }

        [Fact]
        public async Task The_vm_web_console_settings_are_saved_and_read_back()
        {
            using (var server = SupportApi.CreateServer())
            {
                Assert.Empty((await server.Send(HttpMethod.Get, "settings/virtulization-web-console", SupportApi.Admin))["ConfigurationItems"]);
                await server.Send(HttpMethod.Post, "settings/virtulization-web-console", SupportApi.Admin, new JObject
                {
                    ["ConfigurationItems"] = new JArray(new JObject { ["SystemName"] = "ConsolePort", ["Value"] = "8443" })
                });
                var item = Assert.Single((await server.Send(HttpMethod.Get, "settings/virtulization-web-console", SupportApi.Admin))["ConfigurationItems"]);
                Assert.Equal("8443", (string)item["ItemMetaData"]["Value"]);
            }
        }
    }
}
