using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.SkypeService;
using BRARENEX.Stubs.LicenseService;
using BRARENEX.Stubs.ProvisioningApi;
using BRARENEX.Stubs.SkypeAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// An organization's Skype users through the skype/users routes, to PostgreSQL, the licence service and the
    /// provisioning API stand-in the users are enabled through.
    /// </summary>
    public class SkypeUsersTests : IDisposable
    {
        private readonly HostingServer _server = new HostingServer((typeof(ISkypeService), new SkypeAgentStandIn(), ServicePathConstants.SkypeEndpointService));
        private readonly LicenseServiceStandIn _licenceService = new LicenseServiceStandIn("http://127.0.0.1:18592/");
        private readonly ProvisioningApiStandIn _provisioning = new ProvisioningApiStandIn("http://127.0.0.1:18603/", "1|pool01.fabrikam.example|default");
        private readonly int _organizationId;
        private readonly int _sipDomainId;

        public SkypeUsersTests()
        {
            _licenceService.Start();
            _provisioning.Start();
            int roleId = _server.AddRole(9, new SkypeServerRole { HostName = "sfb1.corp.example", ServerPool = "pool01.fabrikam.example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
            _organizationId = HostingServer.Scalar<int>(@"INSERT INTO ""organization"" (""systemname"", ""ownerid"", ""serverroleid"") VALUES ('fabrikam', 1, " + roleId + @") RETURNING ""organizationid""");
            _sipDomainId = HostingServer.Scalar<int>(@"INSERT INTO ""skypesipdomains"" (""sipdomainname"", ""organizationid"", ""serverid"") VALUES ('fabrikam.example', " + _organizationId + ", " + _server.ServerId + @") RETURNING ""sipdomainid""");
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""skypeuser""; DELETE FROM ""skypelineuri""; DELETE FROM ""skypeserverusers""; DELETE FROM ""skypesipdomains""; DELETE FROM ""organization""");
            _provisioning.Stop();
            _licenceService.Stop();
            _server.Dispose();
        }

        /// <summary>
        /// A user enabled on the provisioning API and kept in skypeuser, as the users' routes find one; its id.
        /// </summary>
        private int EnabledUser(string name, string lineUri = null)
        {
            using (var client = new HttpClient())
            {
                var user = new JObject { ["UserPrincipalName"] = name + "@fabrikam.example" };
                Assert.True(client.PostAsync("http://127.0.0.1:18603/skype/Users", new StringContent(user.ToString(), Encoding.UTF8, "application/json")).Result.IsSuccessStatusCode);
            }
            return HostingServer.Scalar<int>(@"INSERT INTO ""skypeuser"" (""sipaddress"", ""userprincipalname"", ""skypeusername"", ""displayname"", ""organizationid"", ""sipdomainid"", ""serverid"", ""isactive"", ""lineuri"")
                VALUES ('" + name + "@fabrikam.example', '" + name + "@fabrikam.example', '" + name + "', '" + name + "', " + _organizationId + ", " + _sipDomainId + ", " + _server.ServerId + ", true, " + (lineUri == null ? "NULL" : "'" + lineUri + "'") + @") RETURNING ""skypeuserid""");
        }

        [Fact]
        public async Task A_user_enable_is_refused_behind_the_licence_while_an_enabled_user_is_listed_its_profile_changed_and_disabled()
        {
            var (status, _) = await _server.Send(HttpMethod.Post, "skype/users", new JObject { ["SkypeUserName"] = "ann", ["SipDomainId"] = _sipDomainId, ["OrganizationId"] = _organizationId, ["ServerId"] = _server.ServerId });
            Assert.NotEqual(HttpStatusCode.Created, status);
            Assert.StartsWith("skype-user ", _licenceService.Requests.Last());
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypeuser"""));
            Assert.Null(_provisioning.UserOf("skype", "ann@fabrikam.example"));

            int userId = EnabledUser("bob");
            var list = await _server.Ok(HttpMethod.Get, "skype/users?OrganizationId=" + _organizationId + "&PageSize=10");
            Assert.Equal(1, (int)list["totalCount"]);
            Assert.Equal("bob@fabrikam.example", (string)list["result"].Single()["UserPrincipalName"]);

            var profile = new JObject { ["UserName"] = "bob", ["UserPrincipalName"] = "bob@fabrikam.example", ["DisplayName"] = "Bob Jones", ["AccountLocation"] = "Berlin", ["CountryAbbr"] = "DE", ["EnterpriseVoiceEnabled"] = true };
            var changed = await _server.Ok(HttpMethod.Put, "skype/users/" + userId + "/general-profile", profile);
            Assert.Equal("Bob Jones", (string)changed["result"]["DisplayName"]);
            Assert.Equal("Berlin", HostingServer.Scalar<string>(@"SELECT ""accountlocation"" FROM ""skypeuser"" WHERE ""displayname"" = 'Bob Jones'"));
            Assert.Equal("Bob Jones", (string)_provisioning.UserOf("skype", "bob@fabrikam.example")["general"]["DisplayName"]);

            await _server.Ok(HttpMethod.Put, "skype/users/" + userId + "/status", new JObject { ["UserEnabled"] = false });
            Assert.False(HostingServer.Scalar<bool>(@"SELECT ""isactive"" FROM ""skypeuser"" WHERE ""skypeuserid"" = " + userId));
            Assert.False((bool)_provisioning.UserOf("skype", "bob@fabrikam.example")["status"]["Enabled"]);
        }

        [Theory]
        [InlineData("no SIP domain", "The SipDomainId field is required.")]
        [InlineData("unknown SIP domain", "Invalid SipDomainId")]
        [InlineData("unknown organization", "Invalid Organization ID")]
        [InlineData("no server", "Please specify the ServerId")]
        public async Task A_user_is_refused_without_a_SIP_domain_organization_and_server_of_its_own(string missing, string message)
        {
            var user = new JObject { ["SkypeUserName"] = "ann", ["SipDomainId"] = _sipDomainId, ["OrganizationId"] = _organizationId, ["ServerId"] = _server.ServerId };
            if (missing == "no SIP domain") user.Remove("SipDomainId");
            if (missing == "unknown SIP domain") user["SipDomainId"] = _sipDomainId + 100;
            if (missing == "unknown organization") user["OrganizationId"] = _organizationId + 100;
            if (missing == "no server") user.Remove("ServerId");

            var (status, answer) = await _server.Send(HttpMethod.Post, "skype/users", user);
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains(message, answer.ToString());
            Assert.Empty(_licenceService.Requests);
        }

        [Fact]
        public async Task A_user_is_deleted_once_the_service_holds_it_no_more_but_not_while_it_has_a_line_and_an_unknown_user_is_not_found()
        {
            int lined = EnabledUser("carl", "tel:+4930123");
            HostingServer.Sql(@"INSERT INTO ""skypelineuri"" (""lineuri"", ""assocapiuserid"") VALUES ('tel:+4930123', 1)");
            var (status, answer) = await _server.Send(HttpMethod.Delete, "skype/users/" + lined);
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal("Resource has 1 child record(s) and can't be delete", (string)answer["error"]["message"]);

            int gone = EnabledUser("dora");
            HostingServer.Sql(@"UPDATE ""skypeuser"" SET ""userprincipalname"" = 'dora.old@fabrikam.example' WHERE ""skypeuserid"" = " + gone);
            await _server.Ok(HttpMethod.Delete, "skype/users/" + gone);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypeuser"" WHERE ""skypeuserid"" = " + gone));

            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "skype/users/" + (gone + 100))).Status);
        }

        [Fact]
        public async Task A_policy_with_a_line_URI_not_the_organizations_is_refused()
        {
            int userId = EnabledUser("erin");
            int lineUriId = HostingServer.Scalar<int>(@"INSERT INTO ""skypelineuri"" (""lineuri"", ""assocapiuserid"") VALUES ('tel:+4930999', 2) RETURNING ""apilineuriid""");
            var (status, answer) = await _server.Send(HttpMethod.Put, "skype/users/" + userId + "/policy-settings", new JObject { ["LineURIId"] = lineUriId, ["ConferenceDialInPolicy"] = "Global" });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.StartsWith("Specified LineURI either doesn't exist", (string)answer["error"]["message"]);
            Assert.Null(HostingServer.Scalar<string>(@"SELECT ""conferencedialinpolicy"" FROM ""skypeuser"" WHERE ""skypeuserid"" = " + userId));
        }
    }
}
