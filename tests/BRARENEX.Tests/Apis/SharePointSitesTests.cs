using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.SharePointServerService;
using BRARENEX.Stubs.SharePointAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Resources;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The SharePoint sites routes through the in-memory server to PostgreSQL and the SharePoint agent
    /// stand-in, for an organization whose owner's plan holds one site collection.
    /// </summary>
    public class SharePointSitesTests : IDisposable
    {
        private const int Owner = 26;

        private readonly SharePointAgentStandIn _agent = new SharePointAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;
        private readonly int _organizationId;

        public SharePointSitesTests()
        {
            _server = new HostingServer((typeof(ISharePointServerService), _agent, ServicePathConstants.SharePointServerEndpointService));
            _roleId = _server.AddRole(6, new SharePointServerRole { HostName = "sp1.corp.example", AdminUserName = "administrator", AdminUserPassword = "Secret-1", DefaultWebApp = "http://sp1.corp.example" });
            HostingServer.Sql(@"INSERT INTO ""plan"" (""planid"", ""displayname"", ""ownerid"") VALUES (9101, 'test-sp-plan', 1);
                INSERT INTO ""planresource"" (""planid"", ""resourceid"", ""quantity"") SELECT 9101, ""resourceid"", 1 FROM ""resource"" WHERE ""systemname"" = 'SharePointSites';
                INSERT INTO ""soldplan"" (""planid"", ""userid"", ""quantity"", ""ownerid"") VALUES (9101, " + Owner + ", 1, 1)");
            _organizationId = (int)_server.Ok(HttpMethod.Post, "organizations/sharepoint", new JObject { ["SystemName"] = "contoso", ["ServerRoleId"] = _roleId, ["OwnerId"] = Owner, ["DomainName"] = "contoso.example" }).Result["OrganizationId"];
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""sharepointuser""; DELETE FROM ""sharepointsite""; DELETE FROM ""organization"";
                DELETE FROM ""soldplan"" WHERE ""planid"" = 9101; DELETE FROM ""planresource"" WHERE ""planid"" = 9101; DELETE FROM ""plan"" WHERE ""planid"" = 9101");
            _server.Dispose();
        }

        [Fact]
        public async Task A_site_collection_and_a_subsite_are_made_on_the_farm_listed_and_deleted()
        {
            int siteId = (int)(await _server.Ok(HttpMethod.Post, "sharepoint/sites", Site("intranet")))["SPSiteId"];
            var made = _agent.SiteOf("http://intranet.contoso.example");
            Assert.Equal("Intranet", made.Title);
            Assert.Equal("jsmith", made.OwnerLogin);
            Assert.Equal(400, made.WarningStorage);
            Assert.Equal(1, HostingServer.Scalar<int>(@"SELECT ""totalsharepointsites"" FROM ""organization"" WHERE ""organizationid"" = " + _organizationId));

            await _server.Ok(HttpMethod.Post, "sharepoint/sites/" + siteId + "/subsites", new JObject
            {
                ["SPHostHeader"] = "hr", ["SiteTitle"] = "HR", ["LanguageId"] = 1033, ["SiteTemplateId"] = "STS#0", ["OrganizationId"] = _organizationId, ["ServerRoleId"] = _roleId
            });
            Assert.Equal("HR", _agent.SiteOf("http://intranet.contoso.example/hr").Title);

            var sites = await _server.Ok(HttpMethod.Get, "sharepoint/sites?OrganizationId=" + _organizationId);
            Assert.Equal("http://intranet.contoso.example", (string)sites["SPSites"].Single()["SiteUrl"]);
            var subsites = await _server.Ok(HttpMethod.Get, "sharepoint/sites/" + siteId + "/subsites");
            Assert.Equal("http://intranet.contoso.example/hr", (string)subsites["SPSites"].Single()["SiteUrl"]);
            Assert.Contains("Full Control", (await _server.Ok(HttpMethod.Get, "sharepoint/sites/" + siteId + "/roles"))["SharePointRoles"].Select(r => (string)r["RoleName"]));
            Assert.Equal(500, (int)(await _server.Ok(HttpMethod.Get, "sharepoint/sites/" + siteId + "/stats"))["StorageMaximumLevel"]);

            await _server.Ok(HttpMethod.Delete, "sharepoint/sites/" + siteId);
            Assert.Null(_agent.SiteOf("http://intranet.contoso.example"));
            Assert.Null(_agent.SiteOf("http://intranet.contoso.example/hr"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""sharepointsite"""));
            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT ""totalsharepointsites"" FROM ""organization"" WHERE ""organizationid"" = " + _organizationId));
        }

        [Fact]
        public async Task A_site_without_a_name_at_a_taken_address_or_beyond_the_plans_quota_is_refused()
        {
            var (status, answer) = await _server.Send(HttpMethod.Post, "sharepoint/sites", Site(""));
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("SPHostHeader", answer.ToString());

            await _server.Ok(HttpMethod.Post, "sharepoint/sites", Site("intranet"));
            (status, answer) = await _server.Send(HttpMethod.Post, "sharepoint/sites", Site("INTRANET"));
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(string.Format(SharePointMessages.SiteExists, "http://intranet.contoso.example"), (string)answer["Message"]);

            (status, answer) = await _server.Send(HttpMethod.Post, "sharepoint/sites", Site("extranet"));
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(string.Format(SharePointMessages.SiteQuotaExceeded, 1), (string)answer["Message"]);
            Assert.Null(_agent.SiteOf("http://extranet.contoso.example"));
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""sharepointsite"""));
        }

        [Fact]
        public async Task A_user_is_added_to_a_site_with_roles_its_roles_and_password_changed_and_deleted()
        {
            int siteId = (int)(await _server.Ok(HttpMethod.Post, "sharepoint/sites", Site("intranet")))["SPSiteId"];
            var user = new JObject
            {
                ["UserName"] = "ann@contoso.example", ["DisplayName"] = "Ann", ["CreateNewUser"] = true, ["UserEmailAddress"] = "ann@contoso.example",
                ["UserPassword"] = "Secret-1", ["SharePointRoles"] = new JArray(new JObject { ["RoleName"] = "Read" })
            };
            Assert.Equal(ApiResponseMessages.SharePointUser.SuccessAdd, (string)(await _server.Ok(HttpMethod.Post, "sharepoint/sites/" + siteId + "/users", user))["Message"]);
            int userId = HostingServer.Scalar<int>(@"SELECT ""spuserid"" FROM ""sharepointuser""");
            var made = _agent.UserOf("http://intranet.contoso.example", "ann@contoso.example");
            Assert.Equal(new[] { "Read" }, made.Roles);
            Assert.Equal(ApiResponseMessages.SharePointUser.Duplicate, (string)(await _server.Ok(HttpMethod.Post, "sharepoint/sites/" + siteId + "/users", user))["Message"]);

            Assert.Equal("Ann", (string)(await _server.Ok(HttpMethod.Get, "sharepoint/sites/" + siteId + "/users"))["Result"].Single()["DisplayName"]);
            await _server.Ok(HttpMethod.Post, "sharepoint/sites/" + siteId + "/users/" + userId + "/roles", new JObject { ["SharePointRoles"] = new JArray(new JObject { ["RoleName"] = "Edit" }, new JObject { ["RoleName"] = "Design" }) });
            Assert.Equal(new[] { "Edit", "Design" }, (await _server.Ok(HttpMethod.Get, "sharepoint/sites/" + siteId + "/users/" + userId + "/roles"))["Result"].Select(r => (string)r["RoleName"]));
            await _server.Ok(HttpMethod.Put, "sharepoint/sites/" + siteId + "/users/" + userId + "/change-password", new JObject { ["Password"] = "Secret-2" });
            Assert.Equal("Secret-2", made.Password);

            Assert.Equal(ApiResponseMessages.SharePointUser.SuccessDelete, (string)(await _server.Ok(HttpMethod.Delete, "sharepoint/sites/" + siteId + "/users/" + userId))["Message"]);
            Assert.Null(_agent.UserOf("http://intranet.contoso.example", "ann@contoso.example"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""sharepointuser"""));
        }

        [Fact]
        public async Task A_user_is_read_through_its_own_site_and_not_through_another_organizations_site()
        {
            HostingServer.Sql(@"UPDATE ""planresource"" SET ""quantity"" = 2 WHERE ""planid"" = 9101");
            int siteId = (int)(await _server.Ok(HttpMethod.Post, "sharepoint/sites", Site("intranet")))["SPSiteId"];
            int fabrikamId = (int)(await _server.Ok(HttpMethod.Post, "organizations/sharepoint", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _roleId, ["OwnerId"] = Owner, ["DomainName"] = "fabrikam.example" }))["OrganizationId"];
            var hr = Site("hr");
            hr["OrganizationId"] = fabrikamId;
            hr["SPDomain"] = "fabrikam.example";
            int otherSiteId = (int)(await _server.Ok(HttpMethod.Post, "sharepoint/sites", hr))["SPSiteId"];
            await _server.Ok(HttpMethod.Post, "sharepoint/sites/" + siteId + "/users", new JObject
            {
                ["UserName"] = "ann@contoso.example", ["DisplayName"] = "Ann", ["CreateNewUser"] = true, ["UserEmailAddress"] = "ann@contoso.example",
                ["UserPassword"] = "Secret-1", ["SharePointRoles"] = new JArray(new JObject { ["RoleName"] = "Read" })
            });
            int userId = HostingServer.Scalar<int>(@"SELECT ""spuserid"" FROM ""sharepointuser""");

            Assert.Equal("Ann", (string)(await _server.Ok(HttpMethod.Get, "sharepoint/sites/" + siteId + "/users/" + userId))["Result"]["DisplayName"]);
            var other = await _server.Ok(HttpMethod.Get, "sharepoint/sites/" + otherSiteId + "/users/" + userId);
            Assert.Null(other["Result"]);
            Assert.Equal(ApiResponseMessages.SharePointUser.SuccessGetNoresult, (string)other["Message"]);
        }

        [Fact]
        public async Task A_group_is_made_on_a_site_with_roles_and_members_changed_and_deleted()
        {
            int siteId = (int)(await _server.Ok(HttpMethod.Post, "sharepoint/sites", Site("intranet")))["SPSiteId"];
            string groups = "sharepoint/sites/" + siteId + "/groups";
            await _server.Ok(HttpMethod.Post, groups, new JObject { ["GroupName"] = "Editors", ["Description"] = "Site editors", ["SharePointRoles"] = new JArray(new JObject { ["RoleName"] = "Edit" }) });
            var made = _agent.GroupOf("http://intranet.contoso.example", "Editors");
            Assert.Equal(new[] { "Edit" }, made.Roles);
            var (status, _) = await _server.Send(HttpMethod.Post, groups, new JObject { ["GroupName"] = "", ["Description"] = "none" });
            Assert.Equal(HttpStatusCode.BadRequest, status);

            await _server.Ok(HttpMethod.Put, groups + "/Editors/group-members", new JObject { ["SharePointGroupMembers"] = new JArray(new JObject { ["UserLogin"] = "ann@contoso.example" }, new JObject { ["UserLogin"] = "bob@contoso.example" }) });
            await _server.Ok(HttpMethod.Delete, groups + "/Editors/group-members", new JObject { ["SharePointGroupMembers"] = new JArray(new JObject { ["UserLogin"] = "bob@contoso.example" }) });
            Assert.Equal("ann@contoso.example", (string)(await _server.Ok(HttpMethod.Get, groups + "/Editors/group-members"))["SPUsers"].Single()["UserName"]);
            await _server.Ok(HttpMethod.Put, groups + "/Editors/roles", new JObject { ["SharePointRoles"] = new JArray(new JObject { ["RoleName"] = "Contribute" }) });
            Assert.Equal("Contribute", (string)(await _server.Ok(HttpMethod.Get, groups + "/Editors/roles"))["SharePointRoles"].Single()["RoleName"]);
            Assert.Equal("Editors", (string)(await _server.Ok(HttpMethod.Get, groups))["SharePointGroups"].Single()["GroupName"]);

            await _server.Ok(HttpMethod.Delete, groups + "/Editors");
            Assert.Null(_agent.GroupOf("http://intranet.contoso.example", "Editors"));
        }

        [Fact]
        public async Task A_group_of_a_site_is_given_by_its_name_with_its_roles_an_unknown_one_not_found()
        {
            string groups = "sharepoint/sites/" + (int)(await _server.Ok(HttpMethod.Post, "sharepoint/sites", Site("teams")))["SPSiteId"] + "/groups";
            await _server.Ok(HttpMethod.Post, groups, new JObject { ["GroupName"] = "Readers", ["Description"] = "Site readers", ["SharePointRoles"] = new JArray(new JObject { ["RoleName"] = "Read" }) });
            var group = await _server.Ok(HttpMethod.Get, groups + "/Readers");
            Assert.Equal("Site readers", (string)group["Description"]);
            Assert.Equal("Read", (string)group["SharePointRoles"].Single()["RoleName"]);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, groups + "/Writers")).Item1);
        }

        private JObject Site(string hostHeader)
        {
            return new JObject
            {
                ["OrganizationId"] = _organizationId, ["SPHostHeader"] = hostHeader, ["SPDomain"] = "contoso.example", ["ServerRoleId"] = _roleId,
                ["LanguageId"] = 1033, ["SiteTemplateId"] = "STS#0", ["SiteTitle"] = "Intranet", ["SharePointUserName"] = "jsmith",
                ["SharePointUserPassword"] = "Secret-1", ["DatabaseStorageSize"] = 500, ["DatabaseWarningEmailPercentage"] = 80
            };
        }
    }
}
