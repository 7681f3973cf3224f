using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.Office365Service;
using BRARENEX.Stubs.Office365Agent;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The SharePoint Online users of an Office 365 organization's site: the program's own transaction (as Autofac
    /// gives it) to PostgreSQL and the Office 365 agent stand-in. The routes wait for the site transaction.
    /// </summary>
    public class Office365SharePointUsersTests : IDisposable
    {
        private readonly Office365AgentStandIn _office365 = new Office365AgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public Office365SharePointUsersTests()
        {
            _server = new HostingServer((typeof(IOffice365Service), _office365, ServicePathConstants.Office365EndpointService));
            _roleId = _server.AddRole(11, new Office365ServerRole { CSPUserName = "partner@csp.example", CSPUserPassword = "Secret-1", ApplicationId = "app-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""office365sharepointuser""; DELETE FROM ""o365user""; DELETE FROM ""o365subscription""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        [Fact]
        public async Task A_tenants_user_is_added_to_a_site_listed_and_removed_and_an_unknown_user_refused()
        {
            var tenant = new JObject
            {
                ["SystemName"] = "northwind", ["ServerRoleId"] = _roleId, ["OwnerId"] = 1, ["Provider"] = "Office365", ["Region"] = "US",
                ["PrimaryDomainPrefix"] = "northwind", ["DefaultDomain"] = "northwind.example", ["AddressLine1"] = "1 Main St", ["City"] = "Springfield",
                ["State"] = "IL", ["ZipCode"] = "62701", ["FirstName"] = "Ada", ["LastName"] = "Lovelace", ["EmailAddress"] = "ada@northwind.example", ["PhoneNumber"] = "555-0100"
            };
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "office365/organizations", tenant))["OrganizationId"];
            int userId = (int)(await _server.Ok(HttpMethod.Post, "office365/" + organizationId + "/users", new JObject
            {
                ["OrganizationId"] = organizationId, ["UserName"] = "alice", ["DisplayName"] = "Alice", ["FirstName"] = "Alice", ["LastName"] = "Doe",
                ["Password"] = "Secret-1", ["MailDomainName"] = "northwind.onmicrosoft.com", ["UserSubscriptions"] = new JArray()
            }))["O365UserId"];
            var transaction = BRARENEX.Workflow.Services.ServiceProvider.Container.Resolve<IOffice365SharePointUserTransaction>();
            const string site = "https://northwind.sharepoint.com/sites/sales";

            var added = transaction.AddOffice365SharePointUser(new Office365SharePointUserDto { OrganizationId = organizationId, SiteId = 7, SiteUrl = site, Office365UserId = userId, GroupName = "Members" });
            Assert.True(added.IsSuccess, added.Message);
            Assert.Equal("Members", _office365.Tenants.Values.Single().SiteUsers[site]["alice@northwind.onmicrosoft.com"]);
            var listed = transaction.GetAllOffice365SharePointUsers(new Office365SharePointUserSearchDto { SPSiteId = 7, UserName = "alice" });
            Assert.Equal(added.SPUserId, listed.SpUsers.Single().SPUserId);
            Assert.Equal("Alice", transaction.GetOffice365SharePointUserDetails(added.SPUserId).DisplayName);
            Assert.False(transaction.AddOffice365SharePointUser(new Office365SharePointUserDto { OrganizationId = organizationId, SiteId = 7, SiteUrl = site, Office365UserId = 999999, GroupName = "Members" }).IsSuccess);

            Assert.True(transaction.DeleteOffice365SharePointUser(new Office365SharePointUserDeleteDto { SPUserId = added.SPUserId }).IsSuccess);
            Assert.Empty(_office365.Tenants.Values.Single().SiteUsers[site]);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""office365sharepointuser"""));
        }
    }
}
