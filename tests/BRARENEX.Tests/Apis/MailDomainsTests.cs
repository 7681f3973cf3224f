using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.MailServerService;
using BRARENEX.Stubs.MailAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Resources;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The mail-domains routes through the in-memory server to PostgreSQL and the mail agent
    /// stand-in, on a server with a mail role that takes two mail domains.
    /// </summary>
    public class MailDomainsTests : IDisposable
    {
        private readonly MailAgentStandIn _agent = new MailAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public MailDomainsTests()
        {
            _server = new HostingServer((typeof(IMailServerService), _agent, ServicePathConstants.MailServerEndpointService));
            _roleId = _server.AddRole(5, new MailServerRole { SelectedMailServerType = "SmarterMail" }, capacity: 2);
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""mailbox""; DELETE FROM ""maildomain""");
            _server.Dispose();
        }

        [Fact]
        public async Task A_mail_domain_with_a_mailbox_an_alias_and_a_list_is_made_changed_transferred_and_deleted()
        {
            int domainId = (int)(await _server.Ok(HttpMethod.Post, "mail-domains", new JObject { ["MailDomainName"] = "mail.example", ["ServerRoleId"] = _roleId, ["OwnerId"] = 5, ["AddDns"] = false }))["MailDomainId"];
            var domain = _agent.DomainOf("mail.example");
            Assert.Equal("mail.example@mail.example", domain.Settings.AdminEmailAddress);

            int mailBoxId = (int)(await _server.Ok(HttpMethod.Post, "mail-domains/" + domainId + "/mailboxes", new JObject { ["MailBoxName"] = "sales", ["Password"] = "Secret-1", ["MailBoxSize"] = 100 }))["MailBoxId"];
            Assert.Equal("Secret-1", domain.Mailboxes["sales"].Password);
            Assert.Null(HostingServer.Scalar<string>(@"SELECT ""password"" FROM ""mailbox"" WHERE ""mailboxid"" = " + mailBoxId));

            await _server.Ok(HttpMethod.Put, "mail-domains/" + domainId + "/mailboxes/" + mailBoxId, new JObject { ["MailBoxSize"] = 250, ["ChangePassword"] = true, ["Password"] = "Secret-2" });
            Assert.Equal(250, domain.Mailboxes["sales"].MailboxSize);
            Assert.Equal("Secret-2", domain.Mailboxes["sales"].Password);

            var (status, answer) = await _server.Send(HttpMethod.Put, "mail-domains/" + domainId + "/mailboxes/" + mailBoxId, new JObject { ["MailBoxSize"] = 300, ["ChangePassword"] = true });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(250, domain.Mailboxes["sales"].MailboxSize);

            await _server.Ok(HttpMethod.Post, "mail-domains/" + domainId + "/mailboxes/" + mailBoxId + "/email-aliases", new JObject { ["EmailAddress"] = "orders@mail.example" });
            var aliases = await _server.Ok(HttpMethod.Get, "mail-domains/" + domainId + "/mailboxes/" + mailBoxId + "/email-aliases");
            Assert.Equal("orders@mail.example", (string)aliases["EmailAddress"].Single()["EmailAddress"]);

            await _server.Ok(HttpMethod.Post, "mail-domains/" + domainId + "/distribution-lists", new JObject { ["DistributionListName"] = "team", ["Members"] = "a@x.example, b@x.example" });
            await _server.Ok(HttpMethod.Put, "mail-domains/" + domainId + "/distribution-lists/team", new JObject { ["DistributionListName"] = "team", ["Members"] = "b@x.example,c@x.example" });
            Assert.Equal(new[] { "b@x.example", "c@x.example" }, domain.Lists["team"].OrderBy(m => m));

            await _server.Ok(HttpMethod.Put, "mail-domains/" + domainId + "/transfer", new JObject { ["OwnerId"] = 6 });
            Assert.Equal(6, HostingServer.Scalar<int>(@"SELECT ""ownerid"" FROM ""mailbox"" WHERE ""mailboxid"" = " + mailBoxId));

            await _server.Ok(HttpMethod.Delete, "mail-domains/" + domainId + "/distribution-lists/team");
            await _server.Ok(HttpMethod.Delete, "mail-domains/" + domainId + "/mailboxes/" + mailBoxId);
            Assert.Empty(domain.Mailboxes);
            await _server.Ok(HttpMethod.Delete, "mail-domains/" + domainId);
            Assert.Null(_agent.DomainOf("mail.example"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""maildomain"""));
        }

        [Fact]
        public async Task A_mail_domain_the_mail_server_holds_is_imported_with_its_mailboxes()
        {
            _agent.CreateMailDomain(new BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto { MailDomainName = "old.example" });
            _agent.CreateUser(new BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto { MailDomainName = "old.example", MailboxName = "info", MailboxSize = 50 });

            var offered = await _server.Ok(HttpMethod.Get, "mail-server/" + _server.ServerId + "/mail-domains");
            Assert.Equal("old.example", (string)offered["MailDomains"].Single()["MailDomainName"]);

            var imported = await _server.Ok(HttpMethod.Post, "mail-domains/import", new JObject { ["MailDomainNames"] = new JArray("old.example"), ["ServerId"] = _server.ServerId, ["OwnerId"] = 5 });
            var mailBoxes = await _server.Ok(HttpMethod.Get, "mail-domains/" + (int)imported["MailDomainId"] + "/mailboxes");
            Assert.Equal("info@old.example", (string)mailBoxes["MailBoxes"].Single()["EmailAddress"]);
        }

        [Fact]
        public async Task A_website_holds_one_mail_domain_a_name_held_is_refused_and_the_server_takes_its_capacity()
        {
            await _server.Ok(HttpMethod.Post, "mail-domains", new JObject { ["MailDomainName"] = "shop.example", ["ServerRoleId"] = _roleId, ["OwnerId"] = 5, ["WebsiteId"] = 31, ["AddDns"] = false });

            var (status, answer) = await _server.Send(HttpMethod.Post, "mail-domains", new JObject { ["MailDomainName"] = "shop2.example", ["ServerRoleId"] = _roleId, ["OwnerId"] = 5, ["WebsiteId"] = 31, ["AddDns"] = false });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(Messages.WebsiteHasMailDomain, (string)answer["Message"]);

            (status, answer) = await _server.Send(HttpMethod.Post, "mail-domains", new JObject { ["MailDomainName"] = "shop.example", ["ServerRoleId"] = _roleId, ["OwnerId"] = 6, ["AddDns"] = false });
            Assert.Equal(Messages.MailDomainNotAvailable, (string)answer["Message"]);

            await _server.Ok(HttpMethod.Post, "mail-domains", new JObject { ["MailDomainName"] = "two.example", ["ServerRoleId"] = _roleId, ["OwnerId"] = 5, ["AddDns"] = false });
            (status, answer) = await _server.Send(HttpMethod.Post, "mail-domains", new JObject { ["MailDomainName"] = "three.example", ["ServerRoleId"] = _roleId, ["OwnerId"] = 5, ["AddDns"] = false });
            Assert.Equal(Messages.MailServerLimitHit, (string)answer["Message"]);

            Assert.Null(_agent.DomainOf("shop2.example"));
            Assert.Null(_agent.DomainOf("three.example"));
            Assert.Equal(2L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""maildomain"""));
        }
    }
}
