using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;
using BRARENEX.Provisioning.Endpoints.ExchangeServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Stubs.ExchangeAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Resources;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The accepted domains and triggers routes through the in-memory server to PostgreSQL and the
    /// Exchange agent stand-in, on a server with an Exchange role.
    /// </summary>
    public class ExchangeConfTests : IDisposable
    {
        private const string RootOu = "OU=Hosting,DC=corp,DC=example";

        private readonly ExchangeAgentStandIn _exchange = new ExchangeAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public ExchangeConfTests()
        {
            _server = new HostingServer((typeof(IExchangeServerService), _exchange, ServicePathConstants.ExchangeServerEndpointService));
            _roleId = _server.AddRole(8, new ExchangeServerRole { HostName = "ex1.corp.example", DomainController = "dc1.corp.example", RootOu = RootOu, AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""triggers""; DELETE FROM ""exchangemaildomain""; DELETE FROM ""exchangeblockeddomainrule""; DELETE FROM ""exchangejournalrule""; DELETE FROM ""exchangemaildisclaimer""; DELETE FROM ""exgmailboxdatabase""; DELETE FROM ""exchangepfmailbox""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        private async Task<int> Organization(string name, string domain)
        {
            return (int)(await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = name, ["ServerRoleId"] = _roleId, ["DefaultDomain"] = domain }))["OrganizationId"];
        }

        [Fact]
        public async Task An_accepted_domain_is_added_made_default_listed_and_deleted()
        {
            int organizationId = await Organization("fabrikam", "fabrikam.example");
            Assert.Equal("Default", (string)(await _server.Ok(HttpMethod.Get, "exchange/mail-domains?OrganizationId=" + organizationId))["ExchangeMailDomains"].Single(d => (string)d["MailDomain"] == "fabrikam.example")["MailDomainType"]);

            // a trigger of the add whose command the server's shell does not take: the domain is added and the refusal told
            await _server.Ok(HttpMethod.Post, "exchange/triggers", new JObject { ["TriggerName"] = "on add", ["TriggerAt"] = "AddOrganizationMailDomain", ["Command"] = "echo {MailDomain}", ["TriggerEntityId"] = 1, ["ServerRoleId"] = _roleId, ["IsForAllOrganization"] = true });
            var added = await _server.Ok(HttpMethod.Post, "exchange/mail-domains", new JObject { ["MailDomain"] = "sales.example", ["OrganizationId"] = organizationId, ["MailDomainType"] = "Authoritative" });
            Assert.Equal(Messages.TriggerNotRun, (string)added["ErrorDesc"]);
            int domainId = (int)added["MailDomainId"];
            Assert.Equal(new[] { "fabrikam.example", "sales.example" }, _exchange.OrganizationOf("fabrikam").Domains);
            Assert.False(HostingServer.Scalar<bool>(@"SELECT ""isprimary"" FROM ""exchangemaildomain"" WHERE ""maildomainid"" = " + domainId));

            await _server.Ok(HttpMethod.Put, "exchange/mail-domains/" + domainId, new JObject { ["MailDomainId"] = domainId, ["MailDomainType"] = "Default" });
            Assert.Equal("sales.example", _exchange.OrganizationOf("fabrikam").Domains.First());
            Assert.Equal("sales.example", HostingServer.Scalar<string>(@"SELECT ""defaultdomain"" FROM ""organization"" WHERE ""organizationid"" = " + organizationId));

            await _server.Ok(HttpMethod.Put, "exchange/mail-domains/" + domainId, new JObject { ["MailDomainId"] = domainId, ["MailDomainType"] = "InternalRelay" });
            Assert.Equal("InternalRelay", _exchange.DomainTypeOf("sales.example"));

            var list = await _server.Ok(HttpMethod.Get, "exchange/mail-domains?OrganizationId=" + organizationId);
            Assert.Equal(new[] { "fabrikam.example Authoritative", "sales.example Default" }, list["ExchangeMailDomains"].Select(d => d["MailDomain"] + " " + d["MailDomainType"]));

            await _server.Ok(HttpMethod.Delete, "exchange/mail-domains/" + domainId);
            Assert.Equal(new[] { "fabrikam.example" }, _exchange.OrganizationOf("fabrikam").Domains);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangemaildomain"""));
            var (status, _) = await _server.Send(HttpMethod.Get, "exchange/mail-domains/" + domainId);
            Assert.Equal(HttpStatusCode.NotFound, status);
        }

        [Fact]
        public async Task A_domain_already_accepted_or_of_no_organization_is_refused()
        {
            int organizationId = await Organization("fabrikam", "fabrikam.example");
            await _server.Ok(HttpMethod.Post, "exchange/mail-domains", new JObject { ["MailDomain"] = "sales.example", ["OrganizationId"] = organizationId });

            var (status, answer) = await _server.Send(HttpMethod.Post, "exchange/mail-domains", new JObject { ["MailDomain"] = "SALES.example", ["OrganizationId"] = organizationId });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(Messages.MailDomainNotAvailable, (string)answer["Message"]);

            // the organization's default domain is one of its domains already, and nothing is kept
            (status, _) = await _server.Send(HttpMethod.Post, "exchange/mail-domains", new JObject { ["MailDomain"] = "fabrikam.example", ["OrganizationId"] = organizationId });
            Assert.Equal(HttpStatusCode.BadRequest, status);

            (status, answer) = await _server.Send(HttpMethod.Post, "exchange/mail-domains", new JObject { ["MailDomain"] = "other.example", ["OrganizationId"] = 999999 });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(Messages.OrganizationNotFound, (string)answer["Message"]);
            Assert.Equal(2L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangemaildomain"""));
        }

        [Fact]
        public async Task A_trigger_is_added_on_an_entity_and_action_listed_changed_and_deleted()
        {
            var entity = (await _server.Ok(HttpMethod.Get, "exchange/triggers/entities"))["TriggerEntities"].Single();
            int entityId = (int)entity["TriggerEntityId"];
            Assert.Equal("ExchangeMailDomain", (string)entity["EntityName"]);
            var actions = (await _server.Ok(HttpMethod.Get, "exchange/triggers/actions/" + entityId))["TriggerActions"];
            Assert.Contains("AddOrganizationMailDomain", actions.Select(a => (string)a["ActionMethod"]));
            var tags = (await _server.Ok(HttpMethod.Get, "exchange/triggers/tags/" + entityId))["TriggersTags"];
            Assert.Contains("{MailDomain}", tags.Select(t => (string)t["TriggerTag"]));

            var trigger = new JObject { ["TriggerName"] = "announce", ["TriggerAt"] = "AddOrganizationMailDomain", ["Command"] = "echo {MailDomain}", ["TriggerEntityId"] = entityId, ["ServerRoleId"] = _roleId, ["IsForAllOrganization"] = true };
            int triggerId = (int)(await _server.Ok(HttpMethod.Post, "exchange/triggers", trigger))["TriggerId"];
            Assert.Equal("ExchangeMailDomain", HostingServer.Scalar<string>(@"SELECT ""entityname"" FROM ""triggers"" WHERE ""triggerid"" = " + triggerId));

            trigger["Command"] = "echo added {MailDomain}";
            await _server.Ok(HttpMethod.Put, "exchange/triggers/" + triggerId, trigger);
            Assert.Equal("echo added {MailDomain}", (string)(await _server.Ok(HttpMethod.Get, "exchange/triggers/" + triggerId))["Command"]);
            Assert.Equal(triggerId, (int)(await _server.Ok(HttpMethod.Get, "exchange/triggers?TriggerEntityId=" + entityId))["Triggers"].Single()["TriggerId"]);

            trigger["TriggerEntityId"] = 999;
            var (status, _) = await _server.Send(HttpMethod.Post, "exchange/triggers", trigger);
            Assert.Equal(HttpStatusCode.BadRequest, status);

            await _server.Ok(HttpMethod.Delete, "exchange/triggers/" + triggerId);
            (status, _) = await _server.Send(HttpMethod.Get, "exchange/triggers/" + triggerId);
            Assert.Equal(HttpStatusCode.NotFound, status);
        }

        [Fact]
        public async Task A_trigger_fires_with_its_tags_filled_when_its_action_is_done_on_its_entity_for_its_organization()
        {
            // the Linux agent of another server with an Exchange role: the commands it is told to run
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            int serverId = HostingServer.Scalar<int>(@"INSERT INTO ""servers"" (""name"", ""displayname"", ""platform"", ""serverip"", ""protocol"", ""port"")
                VALUES ('test-agent', 'Agent', 'linux', '127.0.0.1', 'http', '" + port + @"') RETURNING ""serverid""");
            int roleId = _server.AddRole(8, new ExchangeServerRole { HostName = "ex2.corp.example" });
            HostingServer.Sql(@"UPDATE ""serverroles"" SET ""serverid"" = " + serverId + @" WHERE ""serverroleid"" = " + roleId);
            var commands = new List<string>();
            var agent = new HttpListener();
            agent.Prefixes.Add("http://127.0.0.1:" + port + "/");
            agent.Start();
            var answering = Task.Run(() =>
            {
                while (agent.IsListening)
                {
                    HttpListenerContext context;
                    try { context = agent.GetContext(); } catch { return; }
                    var packet = XDocument.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
                    lock (commands)
                        commands.AddRange(packet.Descendants("param").Where(p => (string)p.Attribute("name") == "command").Select(p => p.Value));
                    var answer = System.Text.Encoding.UTF8.GetBytes("<result><output>done</output></result>");
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            });
            try
            {
                await _server.Ok(HttpMethod.Post, "exchange/triggers", new JObject { ["TriggerName"] = "on add", ["TriggerAt"] = "AddOrganizationMailDomain", ["Command"] = "echo {MailDomain} of {OrganizationName}", ["TriggerEntityId"] = 1, ["ServerRoleId"] = roleId, ["OrganizationId"] = 7 });
                await _server.Ok(HttpMethod.Post, "exchange/triggers", new JObject { ["TriggerName"] = "other org", ["TriggerAt"] = "AddOrganizationMailDomain", ["Command"] = "echo other", ["TriggerEntityId"] = 1, ["ServerRoleId"] = roleId, ["OrganizationId"] = 8 });
                await _server.Ok(HttpMethod.Post, "exchange/triggers", new JObject { ["TriggerName"] = "on delete", ["TriggerAt"] = "DeleteOrganizationMailDomain", ["Command"] = "echo gone {MailDomain}", ["TriggerEntityId"] = 1, ["ServerRoleId"] = roleId, ["IsForAllOrganization"] = true });
                var triggers = new BRARENEX.Workflow.Apis.Transactions.TriggersTransaction();
                var domain = new BRARENEX.Workflow.Apis.Models.Exchange.ExchangeMailDomainDto { MailDomain = "sales.example", OrganizationName = "fabrikam", OrganizationId = 7 };

                Assert.True(triggers.FireTigger(roleId, domain, "AddOrganizationMailDomain"));
                Assert.True(triggers.FireTigger(_roleId, domain, "AddOrganizationMailDomain"));
                Assert.True(triggers.FireTigger(roleId, new BRARENEX.Workflow.Apis.Models.Exchange.Office365MailDomainDto { MailDomain = "cloud.example", OrganizationId = 7 }, "AddOrganizationMailDomain"));
                lock (commands)
                    Assert.Equal(new[] { "echo sales.example of fabrikam" }, commands);

                // an accepted domain's delete through its route runs them
                await _server.Ok(HttpMethod.Delete, "exchange/mail-domains/" + HostingServer.Scalar<int>(@"INSERT INTO ""exchangemaildomain"" (""maildomain"", ""organizationid"", ""serverroleid"") VALUES ('sales.example', 7, " + roleId + @") RETURNING ""maildomainid"""));
                lock (commands)
                    Assert.Equal(new[] { "echo sales.example of fabrikam", "echo gone sales.example" }, commands);

                agent.Stop();
                Assert.False(triggers.FireTigger(roleId, domain, "DeleteOrganizationMailDomain"));
            }
            finally
            {
                agent.Close();
                HostingServer.Sql(@"DELETE FROM ""serverroles"" WHERE ""serverroleid"" = " + roleId + @"; DELETE FROM ""servers"" WHERE ""serverid"" = " + serverId);
            }
        }

        [Fact]
        public async Task A_blocked_domains_rule_is_added_changed_switched_listed_and_deleted_and_one_without_a_name_refused()
        {
            int organizationId = await Organization("fabrikam", "fabrikam.example");
            var rules = "exchange/organizations/" + organizationId + "/blocked-domain-rules";

            var (status, answer) = await _server.Send(HttpMethod.Post, rules, new JObject { ["RuleName"] = "", ["FromAddressMatchesPatterns"] = "spam.example" });
            Assert.Equal(HttpStatusCode.InternalServerError, status);
            Assert.Equal("Blocked domain rule cannot be empty.", (string)answer["Message"]);
            Assert.Null(_exchange.BlockedDomainsRuleOf("fabrikam"));

            await _server.Ok(HttpMethod.Post, rules, new JObject { ["RuleName"] = "block spam", ["FromAddressMatchesPatterns"] = "spam.example", ["RejectMessageReasonText"] = "Blocked", ["Enabled"] = true });
            Assert.True(_exchange.BlockedDomainsRuleOf("fabrikam").Enabled);
            await _server.Ok(HttpMethod.Put, rules, new JObject { ["OrganizationId"] = organizationId, ["RuleName"] = "block spam", ["FromAddressMatchesPatterns"] = "spam.example;junk.example", ["Enabled"] = true });
            Assert.Equal("spam.example;junk.example", _exchange.BlockedDomainsRuleOf("fabrikam").FromAddressMatchesPatterns);
            await _server.Ok(HttpMethod.Put, rules + "/enable-disable", new JObject { ["Enabled"] = false });
            Assert.False(_exchange.BlockedDomainsRuleOf("fabrikam").Enabled);
            Assert.False(HostingServer.Scalar<bool>(@"SELECT ""enabled"" FROM ""exchangeblockeddomainrule"""));
            Assert.Equal("spam.example;junk.example", (string)(await _server.Ok(HttpMethod.Get, rules))["FromAddressMatchesPatterns"]);
            Assert.Equal("block spam", (string)(await _server.Ok(HttpMethod.Get, "exchange/organizations/blocked-domain-rules?OrganizationId=" + organizationId))["BlockedDomainRules"].Single()["RuleName"]);

            await _server.Ok(HttpMethod.Delete, rules);
            Assert.Null(_exchange.BlockedDomainsRuleOf("fabrikam"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangeblockeddomainrule"""));
        }

        [Fact]
        public async Task The_Exchange_servers_are_asked_of_the_agent_and_the_role_settings_refused_behind_the_licence()
        {
            var servers = await _server.Ok(HttpMethod.Get, "exchange-server/" + _roleId + "/mbx-servers");
            Assert.Equal("ex1.corp.example", (string)servers["ExchangeServers"].Single()["HostName"]);
            var settings = new JObject { ["ServerIp"] = "127.0.0.1", ["Host"] = "ex1.corp.example", ["User"] = "administrator", ["Password"] = "Secret-1", ["DomainController"] = "dc1.corp.example" };
            var controllers = await _server.Ok(HttpMethod.Post, "exchange-server/domaincontrollers", settings);
            Assert.Equal("dc1.corp.example", (string)controllers["DomainControllers"].Single()["Fqdn"]);
            settings["DomainController"] = "";
            Assert.Equal("No domain controller given", (string)(await _server.Ok(HttpMethod.Post, "exchange-server/connect", settings))["Message"]);
            settings["Password"] = "Secret-2";
            Assert.Equal(HttpStatusCode.Unauthorized, (await _server.Send(HttpMethod.Post, "exchange-server/servers", settings)).Status);
            Assert.Equal(HttpStatusCode.Unauthorized, (await _server.Send(HttpMethod.Post, "exchange-server/servers", new JObject { ["ServerIp"] = "10.255.255.1" })).Status);

            var licenceService = new BRARENEX.Stubs.LicenseService.LicenseServiceStandIn("http://127.0.0.1:18592/");
            licenceService.Start();
            try
            {
                Assert.Equal(HttpStatusCode.Unauthorized, (await _server.Send(HttpMethod.Get, "exchange-server/" + _roleId + "/server-settings")).Status);
                Assert.StartsWith("entitlements ", licenceService.Requests.Last());
            }
            finally
            {
                licenceService.Stop();
            }
        }

        [Fact]
        public async Task A_journal_rule_and_a_disclaimer_are_set_up_switched_listed_and_deleted()
        {
            int organizationId = await Organization("fabrikam", "fabrikam.example");
            var journal = "exchange/organizations/" + organizationId + "/journal-rules";
            var (status, _) = await _server.Send(HttpMethod.Post, journal, new JObject { ["JournalingMailboxPassword"] = "Secret-1", ["MailboxSize"] = "1024" });
            Assert.Equal(HttpStatusCode.BadRequest, status);

            long resourceId = HostingServer.Scalar<long>(@"SELECT ""resourceid"" FROM ""resource"" WHERE ""systemname"" = 'ExchangeMailboxes'");
            var rule = new JObject { ["JournalRuleName"] = "all mail", ["JournalingMailbox"] = "journal@fabrikam.example", ["JournalingMailboxPassword"] = "Secret-1", ["MailboxSize"] = "1024", ["MessageAddress"] = "journal@fabrikam.example" };
            rule["ResourceId"] = 999999;
            (status, _) = await _server.Send(HttpMethod.Post, journal, rule);
            Assert.Equal(HttpStatusCode.BadRequest, status);
            rule["ResourceId"] = resourceId;
            await _server.Ok(HttpMethod.Post, journal, rule);
            Assert.Equal("journal@fabrikam.example", _exchange.JournalRuleOf("fabrikam").JournalingMailbox);
            Assert.Equal("all mail journal@fabrikam.example journal@fabrikam.example", HostingServer.Scalar<string>(@"SELECT concat_ws(' ', ""journalrulename"", ""journalingmailbox"", ""messageaddress"") FROM ""exchangejournalrule"" WHERE ""resourceid"" = " + resourceId));
            await _server.Ok(HttpMethod.Put, journal + "/enable-disable", new JObject { ["ResourceId"] = resourceId, ["IsEnabled"] = false });
            var rules = await _server.Ok(HttpMethod.Get, "exchange/organizations/journal-rules?OrganizationId=" + organizationId);
            Assert.False((bool)rules["JournalRules"].Single()["IsEnabled"]);
            Assert.False(_exchange.JournalRuleOf("fabrikam").Enabled);
            await _server.Ok(HttpMethod.Delete, journal);
            Assert.Null(_exchange.JournalRuleOf("fabrikam"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangejournalrule"""));

            // a rule for each of two resources, kept side by side on the server and in the database
            long domainsId = HostingServer.Scalar<long>(@"SELECT ""resourceid"" FROM ""resource"" WHERE ""resourceid"" <> " + resourceId + " ORDER BY 1 LIMIT 1");
            await _server.Ok(HttpMethod.Post, journal, rule);
            await _server.Ok(HttpMethod.Post, journal, new JObject { ["ResourceId"] = domainsId, ["JournalRuleName"] = "domains", ["JournalingMailbox"] = "journal2@fabrikam.example", ["JournalingMailboxPassword"] = "Secret-1", ["MailboxSize"] = "1024" });
            await _server.Ok(HttpMethod.Put, journal + "/enable-disable", new JObject { ["ResourceId"] = domainsId, ["IsEnabled"] = false });
            Assert.True(_exchange.JournalRuleOf("fabrikam", "all mail").Enabled);
            Assert.False(_exchange.JournalRuleOf("fabrikam", "domains").Enabled);
            Assert.Equal(2L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangejournalrule"""));
            // the resource's rule set up again under another name takes the old one's place on the server as in the database
            rule["JournalRuleName"] = "all mail kept";
            await _server.Ok(HttpMethod.Post, journal, rule);
            Assert.Null(_exchange.JournalRuleOf("fabrikam", "all mail"));
            Assert.NotNull(_exchange.JournalRuleOf("fabrikam", "all mail kept"));
            Assert.NotNull(_exchange.JournalRuleOf("fabrikam", "domains"));
            await _server.Ok(HttpMethod.Delete, journal);
            Assert.Null(_exchange.JournalRuleOf("fabrikam"));

            var disclaimers = "exchange/organizations/" + organizationId + "/mail-disclaimers";
            await _server.Ok(HttpMethod.Post, disclaimers, new JObject { ["DisplayName"] = "legal", ["DisclaimerText"] = "Confidential", ["Location"] = "Append", ["FallbackAction"] = "Wrap" });
            Assert.Equal("Confidential", _exchange.DisclaimerOf("fabrikam").DisclaimerText);
            await _server.Ok(HttpMethod.Put, disclaimers, new JObject { ["DisplayName"] = "legal", ["DisclaimerText"] = "Private", ["Location"] = "Prepend" });
            await _server.Ok(HttpMethod.Put, disclaimers + "/enable-disable", new JObject { ["IsDisabled"] = true });
            Assert.True(_exchange.DisclaimerOf("fabrikam").IsDisabled);
            Assert.Equal("Private", _exchange.DisclaimerOf("fabrikam").DisclaimerText);
            var list = await _server.Ok(HttpMethod.Get, disclaimers);
            Assert.Equal("Prepend", (string)list["MailDisclaimers"].Single()["Location"]);
            await _server.Ok(HttpMethod.Delete, disclaimers);
            Assert.Null(_exchange.DisclaimerOf("fabrikam"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangemaildisclaimer"""));
        }

        [Theory]
        [InlineData(typeof(BRARENEX.Web.Controllers.ExchangeMailDisclaimerController), "DeleteMailDisclaimer", "EnDisableMailDisclaimer")]
        [InlineData(typeof(BRARENEX.Web.Controllers.ExchangeJournalRuleController), "DeleteJournalRule", "EnDisableJournalRule")]
        public void The_panel_deletes_or_switches_a_disclaimer_or_journal_rule_only_on_a_post_with_its_token_and_the_rights(System.Type controller, string delete, string switchState)
        {
            foreach (var action in new[] { delete, switchState })
            {
                Assert.Null(BRARENEX.Tests.Web.ServedAction.For(controller, action, "GET"));
                var posted = BRARENEX.Tests.Web.ServedAction.For(controller, action, "POST");
                Assert.True(posted.IsDefined(typeof(System.Web.Mvc.ValidateAntiForgeryTokenAttribute), true));
                Assert.True(posted.IsDefined(typeof(BRARENEX.Web.Attributes.ActionFilter.ValidateRightsAttribute), true));
            }
        }

        [Fact]
        public async Task A_journal_rule_name_the_organization_holds_is_refused_and_a_rule_set_up_again_replaces_the_unnamed_one()
        {
            int organizationId = await Organization("fabrikam", "fabrikam.example");
            var journal = "exchange/organizations/" + organizationId + "/journal-rules";
            long resourceId = HostingServer.Scalar<long>(@"SELECT ""resourceid"" FROM ""resource"" WHERE ""systemname"" = 'ExchangeMailboxes'");
            long domainsId = HostingServer.Scalar<long>(@"SELECT ""resourceid"" FROM ""resource"" WHERE ""resourceid"" <> " + resourceId + " ORDER BY 1 LIMIT 1");
            var rule = new JObject { ["ResourceId"] = resourceId, ["JournalingMailbox"] = "journal@fabrikam.example", ["JournalingMailboxPassword"] = "Secret-1", ["MailboxSize"] = "1024" };
            await _server.Ok(HttpMethod.Post, journal, rule);
            await _server.Ok(HttpMethod.Post, journal, rule);
            rule["ResourceId"] = domainsId;
            var (status, answer) = await _server.Send(HttpMethod.Post, journal, rule);
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal("The organization already has a journal rule named ''", (string)answer["Message"]);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangejournalrule"""));

            rule["ResourceId"] = resourceId;
            rule["JournalRuleName"] = "all mail";
            await _server.Ok(HttpMethod.Post, journal, rule);
            Assert.Null(_exchange.JournalRuleOf("fabrikam", ""));
            Assert.Equal("all mail", _exchange.JournalRuleOf("fabrikam").JournalRuleName);
        }

        [Fact]
        public async Task Public_folder_mailboxes_asked_with_no_role_are_those_of_the_users_Exchange_organization()
        {
            await Organization("fabrikam", "fabrikam.example");
            int ownerId = HostingServer.Scalar<int>(@"SELECT ""ownerid"" FROM ""organization""");
            _exchange.CreatePublicFolderMailbox(new BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto { MailboxName = "PFHierarchy1" }, false);
            await _server.Ok(HttpMethod.Put, "exchange/" + _roleId + "/public-folder-mailboxes/assign", new JObject { ["UserId"] = ownerId, ["PfMailboxes"] = new JArray("PFHierarchy1") });
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "exchange/0/public-folder-mailboxes")).Status);
            Assert.Equal("PFHierarchy1", (string)(await _server.Ok(HttpMethod.Get, "exchange/0/public-folder-mailboxes/" + ownerId))["PfMailboxes"].Single()["PfMailboxName"]);
        }

        [Fact]
        public async Task The_mailbox_databases_of_an_Exchange_role_are_added_dismounted_assigned_to_a_user_and_deleted()
        {
            var databases = "exchange/" + _roleId + "/mailbox-databases";
            Assert.Equal("Mailbox Database 01", (string)(await _server.Ok(HttpMethod.Get, databases))["MailboxDatabases"].Single()["MailboxDatabaseName"]);
            await _server.Ok(HttpMethod.Post, databases, new JObject { ["MailboxDatabaseName"] = "DB02", ["DatabasePath"] = @"D:\DB02\DB02.edb", ["LogFolderPath"] = @"D:\DB02\Logs", ["MailboxSever"] = "ex1" });
            Assert.True(_exchange.DatabaseOf("DB02").Mount);
            var added = (await _server.Ok(HttpMethod.Get, databases))["MailboxDatabases"].Single(d => (string)d["MailboxDatabaseName"] == "DB02");
            Assert.Equal(new[] { @"D:\DB02\DB02.edb", @"D:\DB02\Logs" }, new[] { (string)added["DatabasePath"], (string)added["LogFolderPath"] });
            var (status, _) = await _server.Send(HttpMethod.Post, databases, new JObject { ["MailboxDatabaseName"] = "DB02", ["LogFolderPath"] = "L", ["MailboxSever"] = "ex1" });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            await _server.Ok(HttpMethod.Put, databases, new JObject { ["MailboxDatabaseName"] = "DB02", ["Mount"] = false });
            Assert.False(_exchange.DatabaseOf("DB02").Mount);
            Assert.False((bool)(await _server.Ok(HttpMethod.Get, databases))["MailboxDatabases"].Single(d => (string)d["MailboxDatabaseName"] == "DB02")["Mounted"]);

            await _server.Ok(HttpMethod.Post, "exchange/mailbox-databases/1/assign", new JObject { ["MailboxDatabases"] = new JArray(new JObject { ["MailboxDatabaseName"] = "DB02", ["ServerRoleId"] = _roleId, ["IsForMailBoxDB"] = true }) });
            Assert.Equal("DB02", (string)(await _server.Ok(HttpMethod.Get, databases + "/1"))["MailboxDatabases"].Single()["MailboxDatabaseName"]);
            Assert.Equal(2, (await _server.Ok(HttpMethod.Get, databases))["MailboxDatabases"].Count());
            await _server.Ok(HttpMethod.Post, "exchange/mailbox-databases/1/assign", new JObject { ["ServerRoleId"] = _roleId, ["MailboxDatabases"] = new JArray() });
            Assert.Empty((await _server.Ok(HttpMethod.Get, databases + "/1"))["MailboxDatabases"]);

            await _server.Ok(HttpMethod.Delete, databases + "/DB02");
            Assert.Null(_exchange.DatabaseOf("DB02"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exgmailboxdatabase"""));
        }

        [Fact]
        public async Task ActiveSync_policies_Outlook_Anywhere_and_an_organizations_sync_are_set_on_the_role()
        {
            var policies = "exchange/" + _roleId + "/activesync-policies";
            await _server.Ok(HttpMethod.Post, policies, new JObject { ["Name"] = "Phones", ["DevicePasswordEnabled"] = true, ["MinDevicePasswordLength"] = "6" });
            await _server.Ok(HttpMethod.Put, policies + "/set-default", new JObject { ["Name"] = "Phones" });
            var list = (await _server.Ok(HttpMethod.Get, policies))["ActiveSyncPolicies"];
            Assert.True((bool)list.Single(p => (string)p["Name"] == "Phones")["IsDefault"]);
            Assert.Equal("6", (string)(await _server.Ok(HttpMethod.Get, policies + "/Phones"))["MinDevicePasswordLength"]);
            var (status, _) = await _server.Send(HttpMethod.Delete, policies + "/Phones");
            Assert.Equal(HttpStatusCode.BadRequest, status);
            await _server.Ok(HttpMethod.Delete, policies + "/Default");
            Assert.Single((await _server.Ok(HttpMethod.Get, policies))["ActiveSyncPolicies"]);

            var outlook = "exchange/" + _roleId + "/outlook-anywhere";
            Assert.Equal("ex1.corp.example", (string)(await _server.Ok(HttpMethod.Get, outlook))["OutlookAnywhrList"].Single()["CasServer"]);
            await _server.Ok(HttpMethod.Put, outlook, new JObject { ["CasServer"] = "ex1.corp.example", ["HostName"] = "mail.fabrikam.example", ["AuthenticationMode"] = "NTLM" });
            Assert.Equal("mail.fabrikam.example", (string)(await _server.Ok(HttpMethod.Get, outlook + "/ex1.corp.example"))["OutlookAnywhrList"].Single()["HostName"]);

            int organizationId = await Organization("fabrikam", "fabrikam.example");
            HostingServer.Sql(@"UPDATE ""organization"" SET ""isadsync"" = true, ""isresourcesync"" = true");
            Assert.Equal("fabrikam", (string)(await _server.Ok(HttpMethod.Get, "exchange/organizations-settings?ServerRoleId=" + _roleId))["Organizations"].Single()["SystemName"]);
            await _server.Ok(HttpMethod.Put, "exchange/organizations-settings/" + organizationId + "/ad-sync", new JObject { ["IsADSync"] = false, ["IsResourceSync"] = false });
            await _server.Ok(HttpMethod.Put, "exchange/organizations-settings/" + organizationId, new JObject { ["MailboxDatabaseName"] = "Mailbox Database 01" });
            var organization = await _server.Ok(HttpMethod.Get, "exchange/organizations-settings/" + organizationId);
            Assert.False((bool)organization["IsADSync"]);
            Assert.True((bool)organization["IsResourceSync"]);
            Assert.Equal("Mailbox Database 01", (string)organization["MailboxDatabaseName"]);
        }

        [Fact]
        public async Task The_Exchange_hybrid_settings_are_read_and_changed()
        {
            try
            {
                var settings = (await _server.Ok(HttpMethod.Get, "exchange-hybrid-settings"))["ConfigurationItems"];
                Assert.Contains("TargetDeliveryDomain", settings.Select(i => (string)i["SystemName"]));

                await _server.Ok(HttpMethod.Put, "exchange-hybrid-settings", new JObject { ["ConfigurationItems"] = new JArray(
                    new JObject { ["SystemName"] = "MigrationEndpointServer", ["Value"] = "ex1.corp.example" },
                    new JObject { ["SystemName"] = "TargetDeliveryDomain", ["Value"] = "fabrikam.mail.example" }) });
                settings = (await _server.Ok(HttpMethod.Get, "exchange-hybrid-settings"))["ConfigurationItems"];
                Assert.Equal("fabrikam.mail.example", (string)settings.Single(i => (string)i["SystemName"] == "TargetDeliveryDomain")["ItemMetaData"]["Value"]);
            }
            finally
            {
                HostingServer.Sql(@"UPDATE ""configurations"" SET ""configvalue"" = '{""ConfigurationItems"":[{""SystemName"":""MigrationEndpointServer"",""Value"":""""},{""SystemName"":""TargetDeliveryDomain"",""Value"":""""}]}' WHERE ""section"" = 'HybridSettings'; UPDATE ""hcconfigurations"" SET ""value"" = '' WHERE ""systemname"" IN ('MigrationEndpointServer', 'TargetDeliveryDomain')");
            }
        }
    }
}
