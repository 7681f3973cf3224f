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
    /// The Exchange Online mailboxes of an Office 365 organization's users through the office365/mailboxes routes (the
    /// users added and deleted through office365/{id}/users) to PostgreSQL and the Office 365 agent stand-in.
    /// </summary>
    public class Office365MailboxesTests : IDisposable
    {
        private readonly Office365AgentStandIn _office365 = new Office365AgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public Office365MailboxesTests()
        {
            _server = new HostingServer((typeof(IOffice365Service), _office365, ServicePathConstants.Office365EndpointService));
            _roleId = _server.AddRole(11, new Office365ServerRole { CSPUserName = "partner@csp.example", CSPUserPassword = "Secret-1", ApplicationId = "app-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""o365user""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        private async Task<int> Tenant()
        {
            var tenant = new JObject
            {
                ["SystemName"] = "contoso", ["ServerRoleId"] = _roleId, ["OwnerId"] = 1, ["Provider"] = "Office365", ["Region"] = "US",
                ["PrimaryDomainPrefix"] = "contoso", ["DefaultDomain"] = "contoso.example", ["AddressLine1"] = "1 Main St", ["City"] = "Springfield",
                ["State"] = "IL", ["ZipCode"] = "62701", ["FirstName"] = "Ada", ["LastName"] = "Lovelace", ["EmailAddress"] = "ada@contoso.example", ["PhoneNumber"] = "555-0100"
            };
            return (int)(await _server.Ok(HttpMethod.Post, "office365/organizations", tenant))["OrganizationId"];
        }

        private static JObject General(string displayName, string state)
        {
            return new JObject { ["GeneralProfile"] = new JObject { ["FirstName"] = "Carol", ["LastName"] = "Jones", ["DisplayName"] = displayName, ["City"] = "Springfield", ["State"] = state, ["CountryId"] = 1 } };
        }

        [Fact]
        public async Task A_users_mailbox_is_listed_shown_its_general_properties_changed_in_the_tenant_and_gone_with_its_user()
        {
            int organizationId = await Tenant();
            var user = new JObject { ["OrganizationId"] = organizationId, ["UserName"] = "carol", ["DisplayName"] = "Carol", ["FirstName"] = "Carol", ["LastName"] = "Doe", ["Password"] = "Secret-1", ["MailDomainName"] = "contoso.onmicrosoft.com" };
            int userId = (int)(await _server.Ok(HttpMethod.Post, "office365/" + organizationId + "/users", user))["O365UserId"];

            var listed = (await _server.Ok(HttpMethod.Get, "office365/mailboxes?OrganizationId=" + organizationId))["Mailboxes"].Single();
            Assert.Equal("carol@contoso.onmicrosoft.com", (string)listed["PrimarySMTPAddress"]);
            int mailboxId = (int)listed["MailboxId"];
            Assert.Equal("contoso", (string)(await _server.Ok(HttpMethod.Get, "office365/mailboxes/" + mailboxId))["OrganizationName"]);

            Assert.Equal(HttpStatusCode.NoContent, (await _server.Send(HttpMethod.Put, "office365/mailboxes/" + mailboxId + "/general-properties", General("Carol Jones", "IL"))).Status);
            Assert.Equal("Jones", (string)(await _server.Ok(HttpMethod.Get, "office365/mailboxes/" + mailboxId + "/general-properties"))["GeneralProfile"]["LastName"]);
            Assert.Equal("Carol Jones", HostingServer.Scalar<string>(@"SELECT displayname FROM ""o365user"""));
            Assert.Equal("Carol Jones", _office365.Tenants.Values.Single().Users["carol@contoso.onmicrosoft.com"].DisplayName);
            Assert.Equal("Springfield", _office365.UserMailboxGeneralOf(_office365.Tenants.Keys.Single(), "carol@contoso.onmicrosoft.com").City);

            await _server.Ok(HttpMethod.Delete, "office365/" + organizationId + "/users/" + userId);
            Assert.Empty((await _server.Ok(HttpMethod.Get, "office365/mailboxes?OrganizationId=" + organizationId))["Mailboxes"]);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "office365/mailboxes/" + mailboxId)).Status);
        }

        [Theory]
        [InlineData("IL", HttpStatusCode.NotFound)]
        [InlineData(null, HttpStatusCode.BadRequest)]
        public async Task A_change_of_an_unknown_mailbox_or_without_a_state_is_refused(string state, HttpStatusCode expected)
        {
            await Tenant();
            Assert.Equal(expected, (await _server.Send(HttpMethod.Put, "office365/mailboxes/999999/general-properties", General("Carol Jones", state))).Status);
        }
    }
}
