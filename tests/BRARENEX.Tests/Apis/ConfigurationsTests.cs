using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;
using static BRARENEX.Tests.Apis.UsersTests;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The panel's settings (panel-conf) through the in-memory server to PostgreSQL, signed in as the
    /// host administrator: a section read and saved, the password complexity a new user's password
    /// must meet, the host panel access list and the authentication types.
    /// </summary>
    public class ConfigurationsTests : IDisposable
    {
        private const string Seeded = @"UPDATE ""configurations"" SET ""configvalue"" = '{""ConfigurationItems"":[{""SystemName"":""MinimumLength"",""Value"":""8""},{""SystemName"":""UppercaseLetters"",""Value"":""1""},{""SystemName"":""LowercaseLetters"",""Value"":""1""},{""SystemName"":""Numbers"",""Value"":""1""},{""SystemName"":""SpecialCharacters"",""Value"":""1""}]}'
                WHERE ""section"" = 'PasswordComplexity';
            UPDATE ""hcconfigurations"" SET ""value"" = CASE ""systemname"" WHEN 'MinimumLength' THEN '8' ELSE '1' END
                WHERE ""userid"" = 1 AND ""systemname"" IN ('MinimumLength', 'UppercaseLetters', 'LowercaseLetters', 'Numbers', 'SpecialCharacters');
            UPDATE ""configurations"" SET ""configvalue"" = '{""ConfigurationItems"":[{""SystemName"":""HostUrl"",""Value"":""http://127.0.0.1:8081""},{""SystemName"":""SupportEmail"",""Value"":""admin@localhost""}]}'
                WHERE ""section"" = 'GeneralSettings';
            UPDATE ""hcconfigurations"" SET ""value"" = 'admin@localhost' WHERE ""userid"" = 1 AND ""systemname"" = 'SupportEmail';
            UPDATE ""configurations"" SET ""isarchived"" = (""configname"" <> 'Panel') WHERE ""section"" = 'AuthSettings';
            DELETE FROM ""hostpanelaccess"";
            DELETE FROM ""configurations"" WHERE ""configname"" = 'HostPanelAccessPermission';
            INSERT INTO ""configurations"" (""configname"", ""configvalue"") VALUES ('HostPanelAccessPermission', '{}');";

        public void Dispose()
        {
            Sql(@"DELETE FROM ""token"" WHERE ""userid"" IN (SELECT ""userid"" FROM ""user"" WHERE ""username"" LIKE 'test-%');
                  DELETE FROM ""configurations"" WHERE ""userid"" IN (SELECT ""userid"" FROM ""user"" WHERE ""username"" LIKE 'test-%');
                  DELETE FROM ""user"" WHERE ""username"" LIKE 'test-%';" + Seeded);
        }

        [Fact]
        public async Task The_host_reads_and_saves_its_general_settings()
        {
            using (var server = CreateServer())
            {
                var token = await SignIn(server, "admin", "admin123");

                var general = await Read(server, "panel-conf/general-settings", token);
                Assert.Equal("http://127.0.0.1:8081", Value(general, "HostUrl"));

                var saved = await Send(server, HttpMethod.Post, "panel-conf/general-settings", token, Items(("HostUrl", "http://127.0.0.1:8081"), ("SupportEmail", "help@example.com")));
                Assert.Equal(HttpStatusCode.OK, saved.StatusCode);
                Assert.Equal("help@example.com", Value(await Read(server, "panel-conf/general-settings", token), "SupportEmail"));
                Assert.Equal("help@example.com", Row("SELECT value FROM hcconfigurations WHERE userid = 1 AND systemname = 'SupportEmail'"));

                // a reseller without settings of its own reads the host's, and keeps what it saves as its own
                await Send(server, HttpMethod.Post, "panel-users", token, new JObject { ["UserName"] = "test-resg", ["EmailAddress"] = "g@example.com", ["Password"] = "Secret#12", ["RoleId"] = 2 });
                var reseller = await SignIn(server, "test-resg", "Secret#12");
                Assert.Equal("help@example.com", Value(await Read(server, "panel-conf/general-settings", reseller), "SupportEmail"));
                await Send(server, HttpMethod.Post, "panel-conf/general-settings", reseller, Items(("HostUrl", "http://res.example.com"), ("SupportEmail", "res@example.com")));
                Assert.Equal("res@example.com", Value(await Read(server, "panel-conf/general-settings", reseller), "SupportEmail"));
                Assert.Equal("help@example.com", Value(await Read(server, "panel-conf/general-settings", token), "SupportEmail"));
            }
        }

        [Fact]
        public async Task A_new_users_password_must_meet_the_password_complexity_saved()
        {
            using (var server = CreateServer())
            {
                var token = await SignIn(server, "admin", "admin123");
                Assert.Equal("8", Value(await Read(server, "panel-conf/password-complexity", token), "MinimumLength"));

                var weak = await Send(server, HttpMethod.Post, "panel-users", token, new JObject { ["UserName"] = "test-weak", ["EmailAddress"] = "w@example.com", ["Password"] = "secret", ["RoleId"] = 3 });
                Assert.Equal(HttpStatusCode.BadRequest, weak.StatusCode);
                Assert.Contains("password complexity", await weak.Content.ReadAsStringAsync());

                await Send(server, HttpMethod.Put, "panel-conf/password-complexity", token, Items(("MinimumLength", "4"), ("UppercaseLetters", "0"), ("LowercaseLetters", "1"), ("Numbers", "0"), ("SpecialCharacters", "0")));
                var simple = await Send(server, HttpMethod.Post, "panel-users", token, new JObject { ["UserName"] = "test-simple", ["EmailAddress"] = "s@example.com", ["Password"] = "secret", ["RoleId"] = 3 });
                Assert.Equal(HttpStatusCode.Created, simple.StatusCode);
            }
        }

        [Fact]
        public async Task Host_panel_access_is_permitted_reverted_and_deleted()
        {
            using (var server = CreateServer())
            {
                var token = await SignIn(server, "admin", "admin123");

                await Send(server, HttpMethod.Post, "panel-conf/host-panel-access", token, new JObject { ["IpAddresses"] = new JArray("192.0.2.10", "192.0.2.11"), ["AccessType"] = "Permit" });
                Assert.Equal("2", Row("SELECT count(*) FROM hostpanelaccess"));
                Assert.Equal(new[] { "192.0.2.10", "192.0.2.11" }, (await Read(server, "panel-conf/host-panel-access", token))["IpAddresses"].Select(ip => (string)ip));

                await Send(server, HttpMethod.Delete, "panel-conf/host-panel-access", token, new JObject { ["IpAddresses"] = new JArray("192.0.2.10") });
                Assert.Equal("192.0.2.11", Row("SELECT string_agg(ipaddress, ',') FROM hostpanelaccess"));
                Assert.Equal(new[] { "192.0.2.11" }, (await Read(server, "panel-conf/host-panel-access", token))["IpAddresses"].Select(ip => (string)ip));

                await Send(server, HttpMethod.Delete, "panel-conf/host-panel-access", token, new JObject { ["ClearAll"] = true });
                Assert.Equal("0|0", Row("SELECT (SELECT count(*) FROM hostpanelaccess), (SELECT count(*) FROM configurations WHERE configname = 'HostPanelAccessPermission')"));
            }
        }

        [Fact]
        public async Task An_address_permitted_after_the_list_is_cleared_is_kept()
        {
            using (var server = CreateServer())
            {
                var token = await SignIn(server, "admin", "admin123");

                await Send(server, HttpMethod.Delete, "panel-conf/host-panel-access", token, new JObject { ["ClearAll"] = true });
                await Send(server, HttpMethod.Post, "panel-conf/host-panel-access", token, new JObject { ["IpAddresses"] = new JArray("192.0.2.12"), ["AccessType"] = "Permit" });

                Assert.Equal("192.0.2.12", Row("SELECT string_agg(ipaddress, ',') FROM hostpanelaccess"));
                Assert.Equal(new[] { "192.0.2.12" }, (await Read(server, "panel-conf/host-panel-access", token))["IpAddresses"].Select(ip => (string)ip));
            }
        }

        [Fact]
        public async Task Saving_an_authentication_types_settings_makes_it_the_active_one()
        {
            using (var server = CreateServer())
            {
                var token = await SignIn(server, "admin", "admin123");
                Assert.Equal("Panel", (string)(await Read(server, "panel-conf/auth-setting-types/active", token))["SystemName"]);

                await Send(server, HttpMethod.Post, "panel-conf/auth-settings?authType=ActiveDirectory", token,
                    Items(("DomainController", "dc1.example.com"), ("ADAdmin", "administrator"), ("RootOU", "OU=Panel")));

                Assert.Equal("ActiveDirectory", (string)(await Read(server, "panel-conf/auth-setting-types/active", token))["SystemName"]);
                Assert.Equal("dc1.example.com", Value(await Read(server, "panel-conf/auth-settings?sectionName=ActiveDirectory", token), "DomainController"));
            }
        }

        private static JObject Items(params (string Name, string Value)[] items)
        {
            return new JObject { ["ConfigurationItems"] = new JArray(items.Select(i => new JObject { ["SystemName"] = i.Name, ["Value"] = i.Value })) };
        }

        private static string Value(JObject settings, string name)
        {
            return (string)settings["ConfigurationItems"].First(i => (string)i["SystemName"] == name)["ItemMetaData"]["Value"];
        }

        private static async Task<JObject> Read(ApiServer server, string path, string token)
        {
            var response = await Send(server, HttpMethod.Get, path, token);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JObject.Parse(await response.Content.ReadAsStringAsync());
        }
    }
}
