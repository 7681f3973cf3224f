using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.Office365Service;
using BRARENEX.Stubs.Office365Agent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The groups of an Office 365 organization's SharePoint Online site, through the back end's
    /// office365/sharepoint-sites/{siteId}/groups routes to the Office 365 agent stand-in.
    /// </summary>
    public class Office365SharePointGroupsTests : IDisposable
    {
        private readonly Office365AgentStandIn _office365 = new Office365AgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public Office365SharePointGroupsTests()
        {
            _server = new HostingServer((typeof(IOffice365Service), _office365, ServicePathConstants.Office365EndpointService));
            _roleId = _server.AddRole(11, new Office365ServerRole { CSPUserName = "partner@csp.example", CSPUserPassword = "Secret-1", ApplicationId = "app-1", ApplicationSecret = "app-secret" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""sharepointsite""; DELETE FROM ""o365user""; DELETE FROM ""o365subscription""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        [Fact]
        public async Task A_group_is_added_to_a_site_given_roles_and_members_and_deleted_and_a_nameless_one_refused()
        {
            int organizationId = await Office365SharePointSitesTests.AddTenant(_server, _roleId);
            await _server.Ok(HttpMethod.Post, "office365/" + organizationId + "/users", new JObject
            {
                ["OrganizationId"] = organizationId, ["UserName"] = "alice", ["DisplayName"] = "Alice", ["FirstName"] = "Alice", ["LastName"] = "Doe",
                ["Password"] = "Secret-1", ["MailDomainName"] = "contoso.onmicrosoft.com", ["UserSubscriptions"] = new JArray()
            });
            int siteId = (int)(await _server.Ok(HttpMethod.Post, "office365/sharepoint-sites", Office365SharePointSitesTests.Site(organizationId, "sales")))["SPSiteId"];
            var groups = "office365/sharepoint-sites/" + siteId + "/groups";

            Assert.Equal("Success", (string)(await _server.Ok(HttpMethod.Post, groups, new JObject { ["SharePointSiteId"] = siteId, ["GroupName"] = "Editors", ["Description"] = "Sales editors" }))["Message"]);
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, groups, new JObject { ["SharePointSiteId"] = siteId, ["Description"] = "no name" })).Status);
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, groups, new JObject { ["SharePointSiteId"] = siteId + 1, ["GroupName"] = "Other" })).Status);
            Assert.Equal("Editors", (string)(await _server.Ok(HttpMethod.Get, groups))["Groups"].Single()["GroupName"]);

            Assert.Equal("Success", (string)(await _server.Ok(HttpMethod.Put, groups + "/Editors/roles", new JObject { ["SharePointRoles"] = new JArray(new JObject { ["RoleName"] = "Edit" }) }))["Message"]);
            Assert.Equal("The site has no role Owner of all.", (string)(await _server.Ok(HttpMethod.Put, groups + "/Editors/roles", new JObject { ["SharePointRoles"] = new JArray(new JObject { ["RoleName"] = "Owner of all" }) }))["Message"]);
            Assert.Equal("Edit", (string)(await _server.Ok(HttpMethod.Get, groups + "/Editors/roles"))["SharePointRoles"].Single()["RoleName"]);

            await _server.Ok(HttpMethod.Put, groups + "/Editors/group-members", new JObject { ["SharePointGroupMembers"] = new JArray(new JObject { ["UserLogin"] = "alice@contoso.onmicrosoft.com" }) });
            var member = (await _server.Ok(HttpMethod.Get, groups + "/Editors/group-members")).Single();
            Assert.Equal("Alice", (string)member["Title"]);

            Assert.Equal("Success", (string)(await _server.Ok(HttpMethod.Delete, groups + "/Editors"))["Message"]);
            Assert.Empty(_office365.Tenants.Values.Single().Sites.Values.Single().Groups);
        }
    }
}
