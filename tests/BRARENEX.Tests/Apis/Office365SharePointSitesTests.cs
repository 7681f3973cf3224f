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
    /// The SharePoint Online sites of an Office 365 organization, through the back end's office365/sharepoint-sites
    /// routes to PostgreSQL and the Office 365 agent stand-in.
    /// </summary>
    public class Office365SharePointSitesTests : IDisposable
    {
        private readonly Office365AgentStandIn _office365 = new Office365AgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public Office365SharePointSitesTests()
        {
            _server = new HostingServer((typeof(IOffice365Service), _office365, ServicePathConstants.Office365EndpointService));
            _roleId = _server.AddRole(11, new Office365ServerRole { CSPUserName = "partner@csp.example", CSPUserPassword = "Secret-1", ApplicationId = "app-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""sharepointsite""; DELETE FROM ""organizationsubscriberperiod""; DELETE FROM ""organizationbandwidth"";
                DELETE FROM ""organizationstorage""; DELETE FROM ""o365subscription""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        internal static async Task<int> AddTenant(HostingServer server, int roleId)
        {
            var tenant = new JObject
            {
                ["SystemName"] = "contoso", ["ServerRoleId"] = roleId, ["OwnerId"] = 1, ["Provider"] = "Office365", ["Region"] = "US",
                ["PrimaryDomainPrefix"] = "contoso", ["DefaultDomain"] = "contoso.example", ["AddressLine1"] = "1 Main St", ["City"] = "Springfield",
                ["State"] = "IL", ["ZipCode"] = "62701", ["FirstName"] = "Ada", ["LastName"] = "Lovelace", ["EmailAddress"] = "ada@contoso.example", ["PhoneNumber"] = "555-0100"
            };
            return (int)(await server.Ok(HttpMethod.Post, "office365/organizations", tenant))["OrganizationId"];
        }

        internal static JObject Site(int organizationId, string name) => new JObject
        {
            ["OrganizationId"] = organizationId, ["SiteTitle"] = "Sales", ["ParentPath"] = "sites", ["SiteName"] = name,
            ["LocaleId"] = "1033", ["TemplateId"] = "STS#0", ["TimeZoneId"] = "13", ["StorageQuota"] = 1024
        };

        [Fact]
        public async Task A_site_is_added_in_the_tenant_listed_shown_and_deleted_and_a_nameless_one_refused()
        {
            int organizationId = await AddTenant(_server, _roleId);
            var tenant = await _server.Ok(HttpMethod.Get, "office365/sharepoint-sites/tenant/" + organizationId + "/details");
            Assert.Equal("partner@csp.example", (string)tenant["TenantAdministrator"]["UserPrincipalName"]);

            int siteId = (int)(await _server.Ok(HttpMethod.Post, "office365/sharepoint-sites", Site(organizationId, "sales")))["SPSiteId"];
            const string url = "https://contoso.sharepoint.com/sites/sales";
            Assert.Equal("partner@csp.example", _office365.Tenants.Values.Single().Sites[url].Settings.Owner);
            var listed = await _server.Ok(HttpMethod.Get, "office365/sharepoint-sites?OrganizationId=" + organizationId);
            Assert.Equal(siteId, (int)listed["SPSites"].Single()["SPSiteId"]);
            Assert.Equal(url, (string)(await _server.Ok(HttpMethod.Get, "office365/sharepoint-sites/" + siteId))["SiteUrl"]);
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, "office365/sharepoint-sites", Site(organizationId, null))).Status);
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, "office365/sharepoint-sites", Site(organizationId, "sales"))).Status);

            await _server.Ok(HttpMethod.Delete, "office365/sharepoint-sites/" + siteId);
            Assert.Empty(_office365.Tenants.Values.Single().Sites);
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Get, "office365/sharepoint-sites/" + siteId)).Status);
        }

        [Fact]
        public async Task A_site_of_a_subscribed_organization_tops_up_its_bandwidth_and_storage_once()
        {
            int organizationId = await AddTenant(_server, _roleId);
            HostingServer.Sql(@"INSERT INTO ""organizationsubscriberperiod"" (""organizationid"") VALUES (" + organizationId + ")");

            await _server.Ok(HttpMethod.Post, "office365/sharepoint-sites", Site(organizationId, "sales"));
            await _server.Ok(HttpMethod.Post, "office365/sharepoint-sites", Site(organizationId, "support"));

            Assert.Equal(1099511627776L, HostingServer.Scalar<long>(@"SELECT sum(""bandwidthsize"") FROM ""organizationbandwidth"" WHERE ""organizationid"" = " + organizationId));
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""organizationstorage"" WHERE ""organizationid"" = " + organizationId));
        }
    }
}
