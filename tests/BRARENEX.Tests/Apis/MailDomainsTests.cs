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
    /// stand-in, on a server with a mail role; the licence's limit of mail domains is asked of the
    /// licence service stand-in, which refuses (grants none).
    /// </summary>
    public class MailDomainsTests : IDisposable
    {
        private readonly MailAgentStandIn _agent = new MailAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;
        private readonly BRARENEX.Stubs.LicenseService.LicenseServiceStandIn _licence = new BRARENEX.Stubs.LicenseService.LicenseServiceStandIn("http://127.0.0.1:18592/");

        public MailDomainsTests()
        {
            _server = new HostingServer((typeof(IMailServerService), _agent, ServicePathConstants.MailServerEndpointService));
            _roleId = _server.AddRole(5, new MailServerRole { SelectedMailServerType = "SmarterMail" }, capacity: 2);
            _licence.Start();
        }

        /// <summary>
        /// A mail domain the mail server and the table hold (none can be added past the licence here).
        /// </summary>
        private int KeptDomain(string name, int websiteId = 0)
        {
            _agent.CreateMailDomain(new BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto { MailDomainName = name, AdminEmailAddress = name + "@" + name });
            return HostingServer.Scalar<int>(@"INSERT INTO ""maildomain"" (""maildomainname"", ""ownerid"", ""serverroleid"", ""serverid"", ""websiteid"", ""mailonly"") VALUES ('" + name + "', 5, " + _roleId + ", " + _server.ServerId + ", " + websiteId + ", " + (websiteId == 0 ? "true" : "false") + @") RETURNING ""maildomainid""");
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""mailbox""; DELETE FROM ""maildomain""");
            _licence.Stop();
            _server.Dispose();
        }

        [Fact]
        public async Task A_mail_domain_is_refused_behind_the_licence_and_a_kept_ones_mailbox_alias_and_list_are_made_changed_transferred_and_deleted()
        {
            var (_, refused) = await _server.Send(HttpMethod.Post, "mail-domains", new JObject { ["MailDomainName"] = "new.example", ["ServerRoleId"] = _roleId, ["OwnerId"] = 5, ["AddDns"] = false });
            Assert.Equal(Messages.MailServerLimitHit, (string)refused["Message"]);
            Assert.Contains(_licence.Requests, r => r.Contains("SmarterMail"));
            Assert.Null(_agent.DomainOf("new.example"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""maildomain"""));

            int domainId = KeptDomain("mail.example");
            var domain = _agent.DomainOf("mail.example");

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
        public async Task A_mail_domain_the_mail_server_holds_is_offered_and_its_import_refused_behind_the_licence()
        {
            _agent.CreateMailDomain(new BRARENEX.Common.Provisioning.Dtos.MailServer.MailServerPDto { MailDomainName = "old.example" });
            _agent.CreateUser(new BRARENEX.Common.Provisioning.Dtos.MailServer.MailboxPDto { MailDomainName = "old.example", MailboxName = "info", MailboxSize = 50 });

            var offered = await _server.Ok(HttpMethod.Get, "mail-server/" + _server.ServerId + "/mail-domains");
            Assert.Equal("old.example", (string)offered["MailDomains"].Single()["MailDomainName"]);

            var (_, imported) = await _server.Send(HttpMethod.Post, "mail-domains/import", new JObject { ["MailDomainNames"] = new JArray("old.example"), ["ServerId"] = _server.ServerId, ["OwnerId"] = 5 });
            Assert.Equal(Messages.MailServerLimitHit, (string)imported["Message"]);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""maildomain"""));
        }

        [Fact]
        public async Task A_website_holds_one_mail_domain_and_a_name_held_is_refused_before_the_licence_is_asked()
        {
            KeptDomain("shop.example", 31);

            var (status, answer) = await _server.Send(HttpMethod.Post, "mail-domains", new JObject { ["MailDomainName"] = "shop2.example", ["ServerRoleId"] = _roleId, ["OwnerId"] = 5, ["WebsiteId"] = 31, ["AddDns"] = false });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(Messages.WebsiteHasMailDomain, (string)answer["Message"]);

            (status, answer) = await _server.Send(HttpMethod.Post, "mail-domains", new JObject { ["MailDomainName"] = "shop.example", ["ServerRoleId"] = _roleId, ["OwnerId"] = 6, ["AddDns"] = false });
            Assert.Equal(Messages.MailDomainNotAvailable, (string)answer["Message"]);

            Assert.Empty(_licence.Requests);
            Assert.Null(_agent.DomainOf("shop2.example"));
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""maildomain"""));
        }
    }
}
