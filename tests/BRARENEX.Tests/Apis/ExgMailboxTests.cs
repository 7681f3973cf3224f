using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Provisioning.Endpoints.ExchangeServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Stubs.ExchangeAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// An organization's mailboxes through the exchange/mailboxes routes, the in-memory server,
    /// PostgreSQL and the Exchange agent stand-in; the rules of their addresses and the refusals.
    /// </summary>
    public class ExgMailboxTests : IDisposable
    {
        private readonly ExchangeAgentStandIn _exchange = new ExchangeAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public ExgMailboxTests()
        {
            _server = new HostingServer((typeof(IExchangeServerService), _exchange, ServicePathConstants.ExchangeServerEndpointService));
            _roleId = _server.AddRole(8, new ExchangeServerRole { HostName = "ex1.corp.example", DomainController = "dc1.corp.example", RootOu = "OU=Hosting,DC=corp,DC=example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""exgmailbox""; DELETE FROM ""resourceresource""; DELETE FROM ""activedirectoryobject""; DELETE FROM ""exchangemaildomain""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        private async Task<int> Organization()
        {
            return (int)(await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _roleId, ["DefaultDomain"] = "fabrikam.example" }))["OrganizationId"];
        }

        private static JObject Mailbox(int organizationId, string user, string name)
        {
            return new JObject { ["OrganizationId"] = organizationId, ["MailboxType"] = "UserMailbox", ["DisplayName"] = name, ["MaildomainName"] = "fabrikam.example", ["UserName"] = user, ["UPNSuffix"] = "fabrikam.example", ["Password"] = "Secret-12ab", ["FirstName"] = name.Split(' ')[0] };
        }

        [Fact]
        public async Task A_mailbox_is_made_on_the_exchange_server_listed_disabled_and_deleted()
        {
            int organizationId = await Organization();
            int id = (int)(await _server.Ok(HttpMethod.Post, "exchange/mailboxes", Mailbox(organizationId, "ann", "Ann Lee")))["MailboxId"];
            Assert.Equal("Ann Lee", _exchange.RecipientOf("ann@fabrikam.example").Mailbox.DisplayName);
            Assert.Equal("ann@fabrikam.example", HostingServer.Scalar<string>(@"SELECT ""userprincipalname"" FROM ""exgmailbox"" WHERE ""exchangemailboxid"" = " + id));

            var list = await _server.Ok(HttpMethod.Get, "exchange/mailboxes?OrganizationId=" + organizationId);
            Assert.Equal("Ann Lee", (string)list["Mailboxes"].Single()["DisplayName"]);

            // ActiveSync is turned off as asked, not left on by the route's default
            await _server.Ok(HttpMethod.Put, "exchange/mailboxes/" + id + "/async-policies", new JObject { ["IsActivated"] = false, ["ActiveSyncMailboxPolicy"] = "Default" });
            var activeSync = await _server.Ok(HttpMethod.Get, "exchange/mailboxes/" + id + "/async-policies");
            Assert.Equal("false", (string)activeSync["ActivesyncEnabled"], ignoreCase: true);
            Assert.Equal("Default", (string)activeSync["ActiveSyncMailboxPolicy"]);

            // an archive made answers success and is read back
            await _server.Ok(HttpMethod.Post, "exchange/mailboxes/" + id + "/archive-mailbox", new JObject { ["ArchiveName"] = "Ann Archive" });
            Assert.Equal("Ann Archive", (string)(await _server.Ok(HttpMethod.Get, "exchange/mailboxes/" + id + "/archive-mailbox"))["ArchiveMailboxes"].Single()["ArchiveName"]);

            await _server.Ok(HttpMethod.Put, "exchange/mailboxes/" + id + "/enable-disable", new JObject { ["MailboxId"] = id, ["IsDisabled"] = true });
            Assert.True(_exchange.RecipientOf("ann@fabrikam.example").IsDisabled);
            var shown = await _server.Ok(HttpMethod.Get, "exchange/mailboxes/" + id);
            Assert.True((bool)shown["IsDisabled"]);
            Assert.Equal("ann", (string)shown["RecipientName"]);

            await _server.Ok(HttpMethod.Delete, "exchange/mailboxes/" + id);
            Assert.Null(_exchange.RecipientOf("ann@fabrikam.example"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exgmailbox"""));
        }

        [Fact]
        public async Task Automatic_replies_switched_on_reach_the_server_and_read_back_on_and_off_again()
        {
            int organizationId = await Organization();
            int id = (int)(await _server.Ok(HttpMethod.Post, "exchange/mailboxes", Mailbox(organizationId, "ann", "Ann Lee")))["MailboxId"];
            var autoReply = "exchange/mailboxes/" + id + "/auto-reply";
            await _server.Ok(HttpMethod.Put, autoReply, new JObject { ["EnableAutoReply"] = true, ["InternalMessage"] = "Away", ["SendExternalMessage"] = true, ["ExternalMessage"] = "Out" });
            Assert.Equal("Enabled", _exchange.RecipientOf("ann@fabrikam.example").AutoReply.AutoReplyState);
            var read = await _server.Ok(HttpMethod.Get, autoReply);
            Assert.True((bool)read["EnableAutoReply"]);
            Assert.True((bool)read["SendExternalMessage"]);

            await _server.Ok(HttpMethod.Put, autoReply, new JObject { ["EnableAutoReply"] = false });
            Assert.Equal("Disabled", _exchange.RecipientOf("ann@fabrikam.example").AutoReply.AutoReplyState);
            Assert.False((bool)(await _server.Ok(HttpMethod.Get, autoReply))["EnableAutoReply"]);
        }

        [Fact]
        public async Task A_bulk_edit_changes_the_mailboxes_of_the_addresses_chosen_and_no_other()
        {
            int organizationId = await Organization();
            await _server.Ok(HttpMethod.Post, "exchange/mailboxes", Mailbox(organizationId, "ann", "Ann Lee"));
            await _server.Ok(HttpMethod.Post, "exchange/mailboxes", Mailbox(organizationId, "bob", "Bob Ray"));
            await _server.Ok(HttpMethod.Put, "exchange/mailboxes/" + organizationId + "/bulk", new JObject
            {
                ["IsAllUsers"] = false, ["ExchangeRecipients"] = new JArray(new JObject { ["EmailAddress"] = "ann@fabrikam.example" }), ["POP"] = true, ["OWA"] = true, ["ProhibitSend"] = 500
            });
            var changed = _exchange.RecipientOf("ann@fabrikam.example").Advanced;
            Assert.True(changed.Pop && changed.Owa && !changed.Imap);
            Assert.Equal(500, changed.ProhibitSend);
            Assert.Equal(0, _exchange.RecipientOf("bob@fabrikam.example").Advanced.ProhibitSend);
        }

        [Fact]
        public async Task A_mailbox_joins_and_leaves_a_list_the_distribution_list_routes_made()
        {
            int organizationId = await Organization();
            int id = (int)(await _server.Ok(HttpMethod.Post, "exchange/mailboxes", Mailbox(organizationId, "ann", "Ann Lee")))["MailboxId"];
            await _server.Ok(HttpMethod.Post, "exchange/distribution-lists", new JObject { ["OrganizationId"] = organizationId, ["DisplayName"] = "Sales", ["EmailAddress"] = "sales@fabrikam.example" });
            var sales = new JObject { ["RecipientList"] = new JArray("sales@fabrikam.example") };

            await _server.Ok(HttpMethod.Put, "exchange/mailboxes/" + id + "/memberships", sales);
            Assert.Equal("sales@fabrikam.example", (string)(await _server.Ok(HttpMethod.Get, "exchange/mailboxes/" + id + "/memberships"))["RecipientList"].Single());
            await _server.Ok(HttpMethod.Delete, "exchange/mailboxes/" + id + "/memberships", sales);
            Assert.Empty((await _server.Ok(HttpMethod.Get, "exchange/mailboxes/" + id + "/memberships"))["RecipientList"]);

            var (status, answer) = await _server.Send(HttpMethod.Put, "exchange/mailboxes/" + id + "/memberships", new JObject { ["RecipientList"] = new JArray("nobody@fabrikam.example") });
            Assert.NotEqual(HttpStatusCode.OK, status);
            Assert.Contains("distribution list was not found", answer.ToString());
        }

        [Fact]
        public async Task A_mailbox_without_a_name_of_an_unknown_organization_or_of_an_address_in_use_is_refused()
        {
            int organizationId = await Organization();
            var nameless = Mailbox(organizationId, "ann", "Ann Lee");
            nameless.Remove("DisplayName");
            var (status, answer) = await _server.Send(HttpMethod.Post, "exchange/mailboxes", nameless);
            Assert.Equal(HttpStatusCode.BadRequest, status);

            (status, answer) = await _server.Send(HttpMethod.Post, "exchange/mailboxes", Mailbox(organizationId + 1, "ann", "Ann Lee"));
            Assert.NotEqual(HttpStatusCode.OK, status);
            Assert.Contains("organization was not found", answer.ToString());

            await _server.Ok(HttpMethod.Post, "exchange/mailboxes", Mailbox(organizationId, "ann", "Ann Lee"));
            (status, answer) = await _server.Send(HttpMethod.Post, "exchange/mailboxes", Mailbox(organizationId, "ANN", "Ann Two"));
            Assert.NotEqual(HttpStatusCode.OK, status);
            Assert.Contains("already exists", answer.ToString());
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exgmailbox"""));

            // so in a bulk run: the address in use is named and keeps no record, the other mailbox is made
            var bulk = new JObject { ["OrganizationId"] = organizationId, ["Mailboxes"] = new JArray(new JObject { ["EmailAddress"] = "ann@fabrikam.example", ["DisplayName"] = "Ann Three", ["Password"] = "Secret-12ab" }, new JObject { ["EmailAddress"] = "bob@fabrikam.example", ["DisplayName"] = "Bob Fox", ["Password"] = "Secret-12ab" }) };
            (status, answer) = await _server.Send(HttpMethod.Post, "exchange/mailboxes/bulk", bulk);
            Assert.NotEqual(HttpStatusCode.OK, status);
            Assert.Contains("ann@fabrikam.example: ", answer.ToString());
            Assert.Equal("Bob Fox", _exchange.RecipientOf("bob@fabrikam.example").Mailbox.DisplayName);
            Assert.Equal(2L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exgmailbox"""));
        }

        [Fact]
        public async Task With_the_real_rights_a_customer_is_refused_another_customers_mailbox_and_mail_domain()
        {
            SupportApi.AddCustomers();
            try
            {
                int organizationId = (int)(await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _roleId, ["DefaultDomain"] = "fabrikam.example", ["OwnerId"] = SupportApi.StrangerId }))["OrganizationId"];
                int id = (int)(await _server.Ok(HttpMethod.Post, "exchange/mailboxes", Mailbox(organizationId, "ann", "Ann Lee")))["MailboxId"];
                int domainId = (int)(await _server.Ok(HttpMethod.Post, "exchange/mail-domains", new JObject { ["MailDomain"] = "sales.example", ["OrganizationId"] = organizationId, ["MailDomainType"] = "Authoritative" }))["MailDomainId"];
                // the tokens as SupportApi's; the users and the rights over them as the back end has them
                var tokens = new Mock<ITokenTransaction>();
                tokens.Setup(t => t.ValidateToken("customer-token", It.IsAny<string>())).Returns(SupportApi.User(SupportApi.CustomerId));
                using (var server = new ApiServer(builder =>
                {
                    builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                    builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
                }))
                {
                    await server.Send(HttpMethod.Get, "exchange/mailboxes?OrganizationId=" + organizationId, SupportApi.Customer, expected: HttpStatusCode.InternalServerError);
                    await server.Send(HttpMethod.Put, "exchange/mailboxes/" + id + "/change-password", SupportApi.Customer, new JObject { ["Username"] = "ann", ["Password"] = "Secret-34cd" }, HttpStatusCode.InternalServerError);
                    await server.Send(HttpMethod.Delete, "exchange/mailboxes/" + id, SupportApi.Customer, expected: HttpStatusCode.InternalServerError);
                    await server.Send(HttpMethod.Delete, "exchange/mail-domains/" + domainId, SupportApi.Customer, expected: HttpStatusCode.InternalServerError);
                    await server.Send(HttpMethod.Post, "exchange/mailboxes", SupportApi.Customer, Mailbox(organizationId, "eve", "Eve Ray"), HttpStatusCode.InternalServerError);
                }
                Assert.Null(_exchange.RecipientOf("eve@fabrikam.example"));
                Assert.Equal("Ann Lee", _exchange.RecipientOf("ann@fabrikam.example").Mailbox.DisplayName);
                Assert.Equal("Secret-12ab", _exchange.RecipientOf("ann@fabrikam.example").Password);
                Assert.Equal(2L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exgmailbox"" WHERE ""exchangemailboxid"" = " + id) + HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangemaildomain"" WHERE ""maildomainid"" = " + domainId));
            }
            finally
            {
                SupportApi.RemoveCustomers();
            }
        }
    }
}
