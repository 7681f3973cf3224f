using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.ExchangeServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Stubs.ExchangeAgent;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// An organization's mail contacts through the exchange/mail-contacts routes, the in-memory
    /// server, PostgreSQL and the Exchange agent stand-in; the rights check they rest on.
    /// </summary>
    public class ExchangeMailContactTests : IDisposable
    {
        private readonly ExchangeAgentStandIn _exchange = new ExchangeAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public ExchangeMailContactTests()
        {
            _server = new HostingServer((typeof(IExchangeServerService), _exchange, ServicePathConstants.ExchangeServerEndpointService));
            _roleId = _server.AddRole(8, new ExchangeServerRole { HostName = "ex1.corp.example", DomainController = "dc1.corp.example", RootOu = "OU=Hosting,DC=corp,DC=example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""exchangemailcontact""; DELETE FROM ""exchangemaildomain""; DELETE FROM ""organization""; DELETE FROM ""user"" WHERE ""username"" LIKE 'test-mc%'");
            _server.Dispose();
        }

        private async Task<int> Organization(string name, string domain)
        {
            return (int)(await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = name, ["ServerRoleId"] = _roleId, ["DefaultDomain"] = domain }))["OrganizationId"];
        }

        private static JObject Contact(int organizationId, string name, string external)
        {
            return new JObject { ["OrganizationId"] = organizationId, ["ContactName"] = name, ["FirstName"] = "Ann", ["LastName"] = "Lee", ["ExternalEmailAddress"] = external };
        }

        [Fact]
        public async Task A_mail_contact_is_added_on_the_exchange_server_listed_read_and_deleted()
        {
            int organizationId = await Organization("fabrikam", "fabrikam.example");

            var (status, _) = await _server.Send(HttpMethod.Post, "exchange/mail-contacts", Contact(organizationId, "ann", "ann@partner.example"));
            Assert.Equal(HttpStatusCode.OK, status);
            int contactId = HostingServer.Scalar<int>(@"SELECT ""exchangemailcontactid"" FROM ""exchangemailcontact"" WHERE ""externalemailaddress"" = 'ann@partner.example'");
            Assert.Equal("Ann Lee", _exchange.GetContacts(new BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto { OrganizationName = "fabrikam" }).Contacts.Single().DisplayName);

            var list = await _server.Ok(HttpMethod.Get, "exchange/mail-contacts?OrganizationId=" + organizationId);
            Assert.Equal(contactId, (int)list["ContactsList"].Single()["ExchangeMailContactId"]);
            var details = await _server.Ok(HttpMethod.Get, "exchange/mail-contacts/" + contactId);
            Assert.Equal("ann@partner.example", (string)details["PrimaryEmailAddress"]);

            await _server.Ok(HttpMethod.Delete, "exchange/mail-contacts/" + contactId);
            Assert.Empty(_exchange.GetContacts(new BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto { OrganizationName = "fabrikam" }).Contacts);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangemailcontact"""));
        }

        [Fact]
        public async Task A_contact_without_its_address_or_with_one_the_organization_holds_is_refused()
        {
            int organizationId = await Organization("fabrikam", "fabrikam.example");
            var noAddress = Contact(organizationId, "ann", "x");
            noAddress.Remove("ExternalEmailAddress");
            var (status, _) = await _server.Send(HttpMethod.Post, "exchange/mail-contacts", noAddress);
            Assert.Equal(HttpStatusCode.BadRequest, status);

            await _server.Ok(HttpMethod.Post, "exchange/mail-contacts", Contact(organizationId, "ann", "ann@partner.example"));
            JToken answer;
            (status, answer) = await _server.Send(HttpMethod.Post, "exchange/mail-contacts", Contact(organizationId, "ann2", "ANN@partner.example"));
            Assert.Equal(HttpStatusCode.PreconditionFailed, status);
            Assert.Equal(Messages.MailContactExists, (string)answer);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangemailcontact"""));
        }

        [Fact]
        public async Task A_contact_is_its_owners_their_resellers_and_the_hosts_only()
        {
            int organizationId = await Organization("fabrikam", "fabrikam.example");
            int resellerId = HostingServer.Scalar<int>(@"INSERT INTO ""user"" (""username"", ""roleid"", ""ownerid"") VALUES ('test-mc-reseller', 2, 1) RETURNING ""userid""");
            int customerId = HostingServer.Scalar<int>(@"INSERT INTO ""user"" (""username"", ""roleid"", ""ownerid"") VALUES ('test-mc-customer', 3, " + resellerId + @") RETURNING ""userid""");
            int otherId = HostingServer.Scalar<int>(@"INSERT INTO ""user"" (""username"", ""roleid"", ""ownerid"") VALUES ('test-mc-other', 3, 1) RETURNING ""userid""");
            HostingServer.Sql(@"UPDATE ""organization"" SET ""ownerid"" = " + customerId);
            await _server.Ok(HttpMethod.Post, "exchange/mail-contacts", Contact(organizationId, "ann", "ann@partner.example"));
            int contactId = HostingServer.Scalar<int>(@"SELECT ""exchangemailcontactid"" FROM ""exchangemailcontact""");
            var rights = new UserPermissionsTransaction();

            rights.CheckUserPermissions(customerId, contactId, EntitiesAlias.ExchangeMailContact);
            rights.CheckUserPermissions(resellerId, contactId, EntitiesAlias.ExchangeMailContact);
            rights.CheckUserPermissions(1, contactId, EntitiesAlias.ExchangeMailContact);
            Assert.Throws<UnauthorizedAccessException>(() => rights.CheckUserPermissions(otherId, contactId, EntitiesAlias.ExchangeMailContact));
            Assert.Throws<UnauthorizedAccessException>(() => rights.CheckUserPermissions(otherId, organizationId, EntitiesAlias.Organization));
            Assert.Throws<UnauthorizedAccessException>(() => rights.CheckUserPermissions(customerId, contactId + 1, EntitiesAlias.ExchangeMailContact));
            Assert.Equal(0, rights.ConditionalApiUser(1, contactId, EntitiesAlias.ExchangeMailContact));
            Assert.Equal(customerId, rights.ConditionalApiUser(customerId, contactId, EntitiesAlias.ExchangeMailContact));
        }
    }
}
