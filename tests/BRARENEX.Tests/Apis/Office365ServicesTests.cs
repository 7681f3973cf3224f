using System;
using System.Linq;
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
    /// The scheduled Office 365 sync and renewal notices through the services routes, to PostgreSQL and the Office 365
    /// agent stand-in.
    /// </summary>
    public class Office365ServicesTests : IDisposable
    {
        private readonly Office365AgentStandIn _office365 = new Office365AgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public Office365ServicesTests()
        {
            _server = new HostingServer((typeof(IOffice365Service), _office365, ServicePathConstants.Office365EndpointService));
            _roleId = _server.AddRole(11, new Office365ServerRole { CSPUserName = "partner@csp.example", CSPUserPassword = "Secret-1", ApplicationId = "app-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""o365user""; DELETE FROM ""o365offer""; DELETE FROM ""o365subscription""; DELETE FROM ""organization""; DELETE FROM ""email""");
            _server.Dispose();
        }

        /// <summary>
        /// An Office 365 organization with a subscription of the offer E3 (package 5) given to its user bob, whom its
        /// tenant holds with carol; dave is kept but gone from the tenant.
        /// </summary>
        private async Task<int> Organization()
        {
            var tenant = new JObject
            {
                ["SystemName"] = "contoso", ["ServerRoleId"] = _roleId, ["OwnerId"] = 1, ["Provider"] = "Office365", ["Region"] = "US",
                ["PrimaryDomainPrefix"] = "contoso", ["DefaultDomain"] = "contoso.example", ["AddressLine1"] = "1 Main St", ["City"] = "Springfield",
                ["State"] = "IL", ["ZipCode"] = "62701", ["FirstName"] = "Ada", ["LastName"] = "Lovelace", ["EmailAddress"] = "ada@contoso.example", ["PhoneNumber"] = "555-0100"
            };
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "office365/organizations", tenant))["OrganizationId"];
            int subscriptionId = HostingServer.Scalar<int>(@"INSERT INTO ""o365subscription"" (""organizationid"", ""resourceid"", ""resourcename"", ""quantity"")
                VALUES (" + organizationId + @", 5, 'E3 (old name)', 10) RETURNING ""o365subscriptionid""");
            HostingServer.Sql(@"INSERT INTO ""o365offer"" (""offerid"", ""ownerid"", ""name"", ""resourceid"") VALUES ('E3', 1, 'Office 365 E3', 5);
                INSERT INTO ""o365user"" (""username"", ""userprincipalname"", ""organizationid"", ""o365subscriptionids"") VALUES
                ('bob', 'bob@contoso.example', " + organizationId + ", '" + subscriptionId + "'), ('dave', 'dave@contoso.example', " + organizationId + ", '')");
            foreach (var user in new[] { "bob@contoso.example", "carol@contoso.example" })
                _office365.AddUserAccount(new BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountPDto { CustomerId = _office365.Tenants.Keys.Single(), UserPrincipalName = user });
            return organizationId;
        }

        [Fact]
        public async Task The_sync_takes_the_tenants_details_and_users_names_the_packages_and_counts_subscriptions_and_licences()
        {
            int organizationId = await Organization();
            _office365.Tenants.Values.Single().Customer.CompanyName = "Contoso Ltd";

            await _server.Ok(HttpMethod.Put, "services/office365-sync-resources?orgId=" + organizationId);

            Assert.Equal("Contoso Ltd", HostingServer.Scalar<string>(@"SELECT ""name"" FROM ""organization"" WHERE ""organizationid"" = " + organizationId));
            Assert.Equal("1:2", HostingServer.Scalar<string>(@"SELECT ""totalsubscriptions"" || ':' || ""totaloffice365users"" FROM ""organization"""));
            Assert.Equal("bob@contoso.example,carol@contoso.example", HostingServer.Scalar<string>(@"SELECT string_agg(""userprincipalname"", ',' ORDER BY ""userprincipalname"") FROM ""o365user"" WHERE NOT ""isdeleted"""));
            Assert.Equal("Office 365 E3:1", HostingServer.Scalar<string>(@"SELECT ""resourcename"" || ':' || ""consumedquantity"" FROM ""o365subscription"""));
            await _server.Ok(HttpMethod.Put, "services/office365-notifications");
        }

        [Fact]
        public async Task A_renewal_notice_goes_to_the_organizations_administrator()
        {
            await Organization();
            HostingServer.Sql(@"DELETE FROM ""email""");

            await _server.Ok(HttpMethod.Put, "services/office365-notifications");

            Assert.Equal("ada@contoso.example", HostingServer.Scalar<string>(@"SELECT ""toaddress"" FROM ""email"" WHERE ""emailsubject"" LIKE 'Office 365 subscription renewal%'"));
        }

        [Fact]
        public async Task An_organization_whose_tenant_office_365_no_longer_holds_is_left_as_it_was()
        {
            int organizationId = await Organization();
            _office365.DeleteOffice365Organization(new BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteOrganizationPDto { CustomerId = _office365.Tenants.Keys.Single() });

            await _server.Ok(HttpMethod.Put, "services/office365-sync-resources?orgId=" + organizationId);

            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT ""totalsubscriptions"" + ""totaloffice365users"" FROM ""organization"""));
            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT ""consumedquantity"" FROM ""o365subscription"""));
        }
    }
}
