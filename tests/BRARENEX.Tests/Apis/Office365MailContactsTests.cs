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
    /// The Exchange Online mail contacts of an Office 365 organization through the office365/mail-contacts routes to
    /// PostgreSQL and the Office 365 agent stand-in.
    /// </summary>
    public class Office365MailContactsTests : IDisposable
    {
        private readonly Office365AgentStandIn _office365 = new Office365AgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public Office365MailContactsTests()
        {
            _server = new HostingServer((typeof(IOffice365Service), _office365, ServicePathConstants.Office365EndpointService));
            _roleId = _server.AddRole(11, new Office365ServerRole { CSPUserName = "partner@csp.example", CSPUserPassword = "Secret-1", ApplicationId = "app-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""exchangemailcontact""; DELETE FROM ""o365subscription""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        [Fact]
        public async Task A_contact_is_added_to_the_tenant_listed_its_settings_and_addresses_changed_and_removed_and_one_without_an_address_or_twice_refused()
        {
            var tenant = new JObject
            {
                ["SystemName"] = "contoso", ["ServerRoleId"] = _roleId, ["OwnerId"] = 1, ["Provider"] = "Office365", ["Region"] = "US",
                ["PrimaryDomainPrefix"] = "contoso", ["DefaultDomain"] = "contoso.example", ["AddressLine1"] = "1 Main St", ["City"] = "Springfield",
                ["State"] = "IL", ["ZipCode"] = "62701", ["FirstName"] = "Ada", ["LastName"] = "Lovelace", ["EmailAddress"] = "ada@contoso.example", ["PhoneNumber"] = "555-0100"
            };
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "office365/organizations", tenant))["OrganizationId"];
            var contact = new JObject
            {
                ["OrganizationId"] = organizationId, ["ContactName"] = "bob", ["FirstName"] = "Bob", ["LastName"] = "Smith", ["ExternalEmailAddress"] = "bob@fabrikam.example"
            };

            var added = await _server.Ok(HttpMethod.Post, "office365/mail-contacts", contact);
            Assert.Equal("bob@fabrikam.example", (string)added["PrimaryEmailAddress"]);
            Assert.Equal("Bob Smith", _office365.Tenants.Values.Single().Contacts["bob@fabrikam.example"].DisplayName);
            Assert.Equal(BRARENEX.Workflow.Apis.Resources.Messages.MailContactExists, (string)(await _server.Ok(HttpMethod.Post, "office365/mail-contacts", contact))["Message"]);
            contact.Remove("ExternalEmailAddress");
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, "office365/mail-contacts", contact)).Status);

            var listed = await _server.Ok(HttpMethod.Get, "office365/mail-contacts?OrganizationId=" + organizationId);
            int contactId = (int)listed["ContactsList"].Single()["ExchangeMailContactId"];
            Assert.Equal("bob@fabrikam.example", (string)(await _server.Ok(HttpMethod.Get, "office365/mail-contacts/" + contactId))["ExternalEmailAddress"]);

            var contactPath = "office365/mail-contacts/" + contactId;
            var general = new JObject { ["GeneralProfile"] = new JObject { ["FirstName"] = "Robert", ["LastName"] = "Smith", ["DisplayName"] = "Robert Smith", ["City"] = "Springfield", ["State"] = "IL" } };
            Assert.Equal(BRARENEX.Workflow.Apis.Resources.Messages.Success, (string)(await _server.Ok(HttpMethod.Put, contactPath + "/general-properties", general))["Message"]);
            Assert.Equal("Springfield", (string)(await _server.Ok(HttpMethod.Get, contactPath + "/general-properties"))["GeneralProfile"]["City"]);
            Assert.Equal("Robert Smith", _office365.Tenants.Values.Single().Contacts["bob@fabrikam.example"].DisplayName);
            await _server.Ok(HttpMethod.Put, contactPath + "/advanced-properties", new JObject { ["HiddenFromAddressLists"] = true, ["MaximumRecipients"] = 5 });
            Assert.True((bool)(await _server.Ok(HttpMethod.Get, contactPath + "/advanced-properties"))["HiddenFromAddressLists"]);
            Assert.Equal(5L, HostingServer.Scalar<long>(@"SELECT maximumrecipients FROM ""exchangemailcontact"""));
            Assert.Equal(BRARENEX.Workflow.Apis.Resources.Messages.MailContactNotFound, (string)(await _server.Ok(HttpMethod.Get, "office365/mail-contacts/999999/general-properties"))["Message"]);
            Assert.Equal(BRARENEX.Workflow.Apis.Resources.Messages.Success, (string)(await _server.Ok(HttpMethod.Post, contactPath + "/email-addresses", new JObject { ["EmailAddress"] = "rob@fabrikam.example" }))["Message"]);
            Assert.Equal(BRARENEX.Workflow.Apis.Resources.Messages.Success, (string)(await _server.Ok(HttpMethod.Put, contactPath + "/email-addresses/primary", new JObject { ["EmailAddress"] = "rob@fabrikam.example" }))["Message"]);
            Assert.NotEqual(BRARENEX.Workflow.Apis.Resources.Messages.Success, (string)(await _server.Ok(HttpMethod.Delete, contactPath + "/email-addresses?EmailAddress=rob@fabrikam.example"))["Message"]);
            var addresses = (await _server.Ok(HttpMethod.Get, contactPath + "/email-addresses"))["EmailAddresses"];
            Assert.Equal(new[] { "bob@fabrikam.example", "rob@fabrikam.example" }, addresses.Select(a => (string)a["EmailAddress"]));
            Assert.True((bool)addresses[1]["IsPrimary"]);
            Assert.Equal("rob@fabrikam.example", HostingServer.Scalar<string>(@"SELECT primaryemailaddress FROM ""exchangemailcontact"""));
            var senders = new JObject { ["ExchangeRecipients"] = new JArray(new JObject { ["EmailAddress"] = "ann@fabrikam.example" }) };
            await _server.Ok(HttpMethod.Put, contactPath + "/accepted-senders", senders);
            Assert.Equal("ann@fabrikam.example", (string)(await _server.Ok(HttpMethod.Get, contactPath + "/accepted-senders"))["ExchangeRecipients"].Single()["EmailAddress"]);
            Assert.Empty((await _server.Ok(HttpMethod.Get, contactPath + "/rejected-senders"))["ExchangeRecipients"]);
            await _server.Ok(HttpMethod.Delete, contactPath + "/accepted-senders", senders);
            Assert.NotEqual(BRARENEX.Workflow.Apis.Resources.Messages.Success, (string)(await _server.Ok(HttpMethod.Delete, contactPath + "/accepted-senders", senders))["Message"]);

            Assert.Equal(BRARENEX.Workflow.Apis.Resources.Messages.Success, (string)(await _server.Ok(HttpMethod.Delete, "office365/mail-contacts/" + contactId))["Message"]);
            Assert.Empty(_office365.Tenants.Values.Single().Contacts);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangemailcontact"""));
        }
    }
}
