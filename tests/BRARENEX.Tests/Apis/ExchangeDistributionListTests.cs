using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Provisioning.Endpoints.ExchangeServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Stubs.ExchangeAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// An organization's distribution lists through the exchange/distribution-lists routes, the in-memory
    /// server, PostgreSQL and the Exchange agent stand-in; the rules of their addresses and members.
    /// </summary>
    public class ExchangeDistributionListTests : IDisposable
    {
        private readonly ExchangeAgentStandIn _exchange = new ExchangeAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public ExchangeDistributionListTests()
        {
            _server = new HostingServer((typeof(IExchangeServerService), _exchange, ServicePathConstants.ExchangeServerEndpointService));
            _roleId = _server.AddRole(8, new ExchangeServerRole { HostName = "ex1.corp.example", DomainController = "dc1.corp.example", RootOu = "OU=Hosting,DC=corp,DC=example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""resourceresource""; DELETE FROM ""activedirectoryobject""; DELETE FROM ""exchangemaildomain""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        private async Task<int> Organization()
        {
            return (int)(await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _roleId, ["DefaultDomain"] = "fabrikam.example" }))["OrganizationId"];
        }

        private async Task<int> List(int organizationId, string name, string address)
        {
            var made = await _server.Ok(HttpMethod.Post, "exchange/distribution-lists", new JObject { ["OrganizationId"] = organizationId, ["DisplayName"] = name, ["EmailAddress"] = address });
            return (int)made["ExchangeDistributionListId"];
        }

        private string[] Members(string address)
        {
            return _exchange.GetListMembers(new ExchangeGroupSettingPDto { PrimarySmtpAddress = address }).Members.ToArray();
        }

        [Fact]
        public async Task A_list_is_made_on_the_exchange_server_listed_given_members_and_deleted()
        {
            int organizationId = await Organization();
            int salesId = await List(organizationId, "Sales", "sales@fabrikam.example");
            int teamId = await List(organizationId, "Team", "team@fabrikam.example");
            Assert.Equal("Sales", _exchange.RecipientOf("sales@fabrikam.example").General.DisplayName);

            var lists = await _server.Ok(HttpMethod.Get, "exchange/distribution-lists?OrganizationId=" + organizationId + "&SortBy=name&SortOrder=desc");
            Assert.Equal(new[] { "Team", "Sales" }, lists["DistributionList"].Select(l => (string)l["DisplayName"]));
            Assert.Equal(2, (int)lists["TotalRecords"]);
            var found = await _server.Ok(HttpMethod.Get, "exchange/distribution-lists?OrganizationId=" + organizationId + "&SearchFilter=sal&SearchFilterAttribute=mail");
            Assert.Equal(salesId, (int)found["DistributionList"].Single()["ExchangeDistributionListId"]);
            Assert.Equal("sales@fabrikam.example", (string)(await _server.Ok(HttpMethod.Get, "exchange/distribution-lists/" + salesId))["EmailAddress"]);

            await _server.Ok(HttpMethod.Put, "exchange/distribution-lists/" + salesId + "/members", new JObject { ["ExchangeRecipients"] = new JArray(new JObject { ["EmailAddress"] = "team@fabrikam.example", ["DistributionListMemberId"] = teamId }) });
            Assert.Equal(new[] { "team@fabrikam.example" }, Members("sales@fabrikam.example"));
            var members = await _server.Ok(HttpMethod.Get, "exchange/distribution-lists/" + salesId + "/members");
            Assert.Equal(teamId, (int)members["ExchangeRecipients"].Single()["DistributionListMemberId"]);
            Assert.True((bool)(await _server.Ok(HttpMethod.Get, "exchange/distribution-lists/" + salesId + "/is-member?UserEmailAddress=team@fabrikam.example&ResourceId=" + teamId))["IsMember"]);

            await _server.Ok(HttpMethod.Delete, "exchange/distribution-lists/" + salesId + "/members", new JObject { ["RecipientResourceId"] = teamId });
            Assert.Empty(Members("sales@fabrikam.example"));
            Assert.Empty((await _server.Ok(HttpMethod.Get, "exchange/distribution-lists/" + salesId + "/members"))["ExchangeRecipients"]);

            await _server.Ok(HttpMethod.Delete, "exchange/distribution-lists/" + salesId);
            Assert.Null(_exchange.RecipientOf("sales@fabrikam.example"));
            Assert.Equal(teamId, (int)(await _server.Ok(HttpMethod.Get, "exchange/distribution-lists?OrganizationId=" + organizationId))["DistributionList"].Single()["ExchangeDistributionListId"]);
        }

        [Fact]
        public async Task A_list_without_a_name_or_with_an_address_in_use_is_refused()
        {
            int organizationId = await Organization();
            var (status, _) = await _server.Send(HttpMethod.Post, "exchange/distribution-lists", new JObject { ["OrganizationId"] = organizationId, ["EmailAddress"] = "sales@fabrikam.example" });
            Assert.Equal(HttpStatusCode.BadRequest, status);

            await List(organizationId, "Sales", "sales@fabrikam.example");
            JToken answer;
            (status, answer) = await _server.Send(HttpMethod.Post, "exchange/distribution-lists", new JObject { ["OrganizationId"] = organizationId, ["DisplayName"] = "Sales 2", ["EmailAddress"] = "SALES@fabrikam.example" });
            Assert.Equal(HttpStatusCode.ExpectationFailed, status);
            Assert.Contains("already used", answer.ToString());
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""activedirectoryobject"""));
            // an unknown list is refused by name, not by the null its missing record would give
            (status, answer) = await _server.Send(HttpMethod.Get, "exchange/distribution-lists/99999");
            Assert.Contains("There is no such distribution list.", answer.ToString());
        }

        [Fact]
        public async Task A_member_that_is_no_recipient_of_the_exchange_server_is_refused_and_a_filter_attribute_must_be_a_name()
        {
            int organizationId = await Organization();
            int salesId = await List(organizationId, "Sales", "sales@fabrikam.example");
            int userId = HostingServer.Scalar<int>(@"INSERT INTO ""activedirectoryobject"" (""activedirectoryobjecttype"", ""displayname"", ""distinguishedname"", ""email"", ""organizationid"") VALUES (1, 'Ann', 'CN=Ann,OU=fabrikam', 'ann@fabrikam.example', " + organizationId + @") RETURNING ""activedirectoryobjectid""");

            var (status, answer) = await _server.Send(HttpMethod.Put, "exchange/distribution-lists/" + salesId + "/members", new JObject { ["ExchangeRecipients"] = new JArray(new JObject { ["EmailAddress"] = "ann@fabrikam.example", ["DistributionListMemberId"] = userId }) });
            Assert.Equal(HttpStatusCode.ExpectationFailed, status);
            Assert.Contains("No recipient ann@fabrikam.example", answer.ToString());
            Assert.Empty(Members("sales@fabrikam.example"));
            Assert.Empty((await _server.Ok(HttpMethod.Get, "exchange/distribution-lists/" + salesId + "/members"))["ExchangeRecipients"]);

            (status, _) = await _server.Send(HttpMethod.Get, "exchange/distribution-lists?OrganizationId=" + organizationId + "&SearchFilter=x&SearchFilterAttribute=mail)(cn");
            Assert.Equal(HttpStatusCode.ExpectationFailed, status);
        }

        [Fact]
        public async Task An_administrator_is_granted_on_the_list_by_its_own_address_and_removed_from_the_list()
        {
            int organizationId = await Organization();
            int salesId = await List(organizationId, "Sales", "sales@fabrikam.example");
            int teamId = await List(organizationId, "Team", "team@fabrikam.example");
            var admins = new JObject { ["ExchangeRecipients"] = new JArray(new JObject { ["EmailAddress"] = "team@fabrikam.example", ["DistributionListMemberId"] = teamId }) };
            var sales = new ExchangeGroupSettingPDto { PrimarySmtpAddress = "sales@fabrikam.example" };

            await _server.Ok(HttpMethod.Put, "exchange/distribution-lists/" + salesId + "/administrator", admins);
            Assert.Equal(new[] { "team@fabrikam.example" }, _exchange.GetListAdministrators(sales).Members);
            Assert.Empty((await _server.Ok(HttpMethod.Get, "exchange/distribution-lists/" + salesId + "/members"))["ExchangeRecipients"]);
            await _server.Ok(HttpMethod.Delete, "exchange/distribution-lists/" + salesId + "/administrator", admins);
            Assert.Empty(_exchange.GetListAdministrators(sales).Members);
            Assert.False(HostingServer.Scalar<bool>(@"SELECT ""isdeleted"" FROM ""activedirectoryobject"" WHERE ""activedirectoryobjectid"" = " + teamId));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""resourceresource"" WHERE ""resourceresourcerespart2id"" = " + teamId));
        }
    }
}
