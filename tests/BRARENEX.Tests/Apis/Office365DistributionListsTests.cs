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
    /// The Exchange Online distribution lists of the caller's Office 365 organization through the
    /// office365/distribution-lists routes to PostgreSQL and the Office 365 agent stand-in.
    /// </summary>
    public class Office365DistributionListsTests : IDisposable
    {
        private readonly Office365AgentStandIn _office365 = new Office365AgentStandIn();
        private readonly HostingServer _server;
        private readonly int _organizationId;
        private readonly int _customerId;
        private readonly string _hostToken;

        public Office365DistributionListsTests()
        {
            _server = new HostingServer((typeof(IOffice365Service), _office365, ServicePathConstants.Office365EndpointService));
            int roleId = _server.AddRole(11, new Office365ServerRole { CSPUserName = "partner@csp.example", CSPUserPassword = "Secret-1", ApplicationId = "app-1" });
            _customerId = HostingServer.Scalar<int>(@"INSERT INTO ""user"" (""ownerid"", ""username"", ""emailaddress"", ""password"", ""roleid"")
                VALUES (1, 'ada', 'ada@contoso.example', 'Secret-2', 3) RETURNING ""userid""");
            var tenant = new JObject
            {
                ["SystemName"] = "contoso", ["ServerRoleId"] = roleId, ["OwnerId"] = _customerId, ["Provider"] = "Office365", ["Region"] = "US",
                ["PrimaryDomainPrefix"] = "contoso", ["DefaultDomain"] = "contoso.example", ["AddressLine1"] = "1 Main St", ["City"] = "Springfield",
                ["State"] = "IL", ["ZipCode"] = "62701", ["FirstName"] = "Ada", ["LastName"] = "Lovelace", ["EmailAddress"] = "ada@contoso.example", ["PhoneNumber"] = "555-0100"
            };
            _organizationId = (int)_server.Ok(HttpMethod.Post, "office365/organizations", tenant).Result["OrganizationId"];
            HostingServer.Sql(@"INSERT INTO ""exchangemaildomain"" (""maildomain"", ""organizationid"", ""iso365maildomain"", ""isverified"", ""isprimary"")
                VALUES ('contoso.example', " + _organizationId + ", true, true, true)");
            _hostToken = _server.AuthToken;
            _server.AuthToken = HostingServer.CustomerToken(_customerId);
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""office365distributionlist""; DELETE FROM ""sqlelement""; DELETE FROM ""exchangemaildomain""; DELETE FROM ""o365subscription""; DELETE FROM ""organization""; DELETE FROM ""user"" WHERE ""userid"" <> 1");
            _server.Dispose();
        }

        private Task<(HttpStatusCode Status, JToken Body)> Add(string name, string alias)
        {
            return _server.Send(HttpMethod.Post, "office365/distribution-lists", new JObject { ["DisplayName"] = name, ["MailNickname"] = alias, ["EmailAddress"] = alias + "@contoso.example" });
        }

        private Office365AgentStandIn.DistributionList InTenant(string address)
        {
            return _office365.ListsOf(_office365.Tenants.Keys.Single()).TryGetValue(address, out var list) ? list : null;
        }

        [Fact]
        public async Task A_list_is_made_in_the_tenant_listed_given_a_member_the_member_removed_and_the_list_deleted()
        {
            var (status, added) = await Add("Sales", "sales");
            Assert.Equal(HttpStatusCode.Created, status);
            int salesId = (int)added["Id"];
            await Add("Team", "team");
            Assert.Equal("Sales", InTenant("sales@contoso.example").DisplayName);

            var lists = await _server.Ok(HttpMethod.Get, "office365/distribution-lists?PageSize=10");
            Assert.Equal(new[] { "Sales", "Team" }, lists["Results"].Select(l => (string)l["DisplayName"]));
            Assert.Equal("sales@contoso.example", (string)(await _server.Ok(HttpMethod.Get, "office365/distribution-lists/" + salesId))["EmailAddress"]);

            var path = "office365/distribution-lists/" + salesId + "/members";
            Assert.Equal(HttpStatusCode.Created, (await _server.Send(HttpMethod.Put, path, new JObject { ["Members"] = new JArray("team@contoso.example") })).Status);
            Assert.Equal(new[] { "team@contoso.example" }, InTenant("sales@contoso.example").Members);
            Assert.Equal("team@contoso.example", (string)(await _server.Ok(HttpMethod.Get, path))["Members"].Single());
            await _server.Ok(HttpMethod.Delete, path, new JObject { ["RecipientList"] = new JArray("team@contoso.example") });
            Assert.Empty(InTenant("sales@contoso.example").Members);

            Assert.Equal(HttpStatusCode.NoContent, (await _server.Send(HttpMethod.Delete, "office365/distribution-lists/" + salesId)).Status);
            Assert.Null(InTenant("sales@contoso.example"));
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""office365distributionlist"""));
            Assert.Equal("sales_EXDL", HostingServer.Scalar<string>(@"SELECT ""name"" FROM ""sqlelement"""));
        }

        [Fact]
        public async Task A_list_whose_delete_can_not_be_recorded_is_left_in_the_tenant()
        {
            int salesId = (int)(await Add("Sales", "sales")).Body["Id"];
            HostingServer.Sql(@"UPDATE ""office365distributionlist"" SET ""objectid"" = NULL");

            Assert.Equal(HttpStatusCode.InternalServerError, (await _server.Send(HttpMethod.Delete, "office365/distribution-lists/" + salesId)).Status);
            Assert.NotNull(InTenant("sales@contoso.example"));
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""office365distributionlist"""));
        }

        [Fact]
        public async Task The_host_makes_and_lists_a_list_in_the_organization_it_names()
        {
            _server.AuthToken = _hostToken;
            var (status, added) = await _server.Send(HttpMethod.Post, "office365/distribution-lists", new JObject { ["OrganizationId"] = _organizationId, ["DisplayName"] = "Sales", ["MailNickname"] = "sales", ["EmailAddress"] = "sales@contoso.example" });
            Assert.Equal(HttpStatusCode.Created, status);
            Assert.NotNull(InTenant("sales@contoso.example"));
            Assert.Equal((int)added["Id"], (int)(await _server.Ok(HttpMethod.Get, "office365/distribution-lists?PageSize=10&OrganizationId=" + _organizationId))["Results"].Single()["ExchangeDistributionListId"]);
        }

        [Fact]
        public async Task A_nameless_or_repeated_list_a_member_the_tenant_does_not_hold_and_a_list_not_of_the_organization_are_refused()
        {
            int salesId = (int)(await Add("Sales", "sales")).Body["Id"];
            Assert.Equal(HttpStatusCode.BadRequest, (await Add(null, "team")).Status);
            Assert.Equal(HttpStatusCode.InternalServerError, (await Add("Sales again", "sales")).Status);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""office365distributionlist"""));

            var refused = await _server.Send(HttpMethod.Put, "office365/distribution-lists/" + salesId + "/members", new JObject { ["Members"] = new JArray("nobody@contoso.example") });
            Assert.Equal(HttpStatusCode.InternalServerError, refused.Status);
            Assert.Empty(InTenant("sales@contoso.example").Members);

            var other = await _server.Send(HttpMethod.Get, "office365/distribution-lists/" + (salesId + 1000) + "/members");
            Assert.Equal(HttpStatusCode.NotFound, other.Status);
            Assert.Equal(BRARENEX.Common.Constants.MessageConstants.ListNotFound, (string)other.Body["Message"]);
        }
    }
}
