using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.ExchangeServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Stubs.ExchangeAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The Exchange reports through the reports/exchange routes, the in-memory server, PostgreSQL
    /// and the Exchange agent stand-in: a role's mailboxes counted and listed by page, a custom
    /// report kept, listed, run by the Exchange server, changed to a command the server refuses,
    /// and deleted.
    /// </summary>
    public class ExchangeServerReportTests : IDisposable
    {
        private readonly ExchangeAgentStandIn _exchange = new ExchangeAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public ExchangeServerReportTests()
        {
            _server = new HostingServer((typeof(IExchangeServerService), _exchange, ServicePathConstants.ExchangeServerEndpointService));
            _roleId = _server.AddRole(8, new ExchangeServerRole { HostName = "ex1.corp.example", DomainController = "dc1.corp.example", RootOu = "OU=Hosting,DC=corp,DC=example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""exchangecustomreport""; DELETE FROM ""exgmailbox""; DELETE FROM ""exchangemailcontact""; DELETE FROM ""exchangemaildomain""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        [Fact]
        public async Task A_roles_mailboxes_are_counted_and_listed()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _roleId, ["DefaultDomain"] = "fabrikam.example" }))["OrganizationId"];
            HostingServer.Sql(@"INSERT INTO ""exgmailbox"" (""mailboxid"", ""displayname"", ""userprincipalname"", ""serverroleid"", ""mailboxsize"", ""accountdisabled"", ""outlookwebappenabled"", ""organizationid"") VALUES
                ('00000000-0000-0000-0000-000000000001', 'Ann', 'ann@fabrikam.example', " + _roleId + @", 100, false, 1, 0),
                ('00000000-0000-0000-0000-000000000002', 'Bob', 'bob@fabrikam.example', " + _roleId + @", 50, true, 0, " + organizationId + @"),
                ('00000000-0000-0000-0000-000000000003', 'Cy', 'cy@other.example', " + (_roleId + 1000) + @", 10, false, 1, 0)");

            var stats = await _server.Ok(HttpMethod.Get, "reports/exchange/" + _roleId + "/mailbox");
            Assert.Equal(2, (int)stats["TotalMailboxCount"]);
            Assert.Equal(150, (int)stats["TotalMailboxSize"]);
            Assert.Equal(1, (int)stats["TotalDisabledMailboxes"]);
            Assert.Equal(1, (int)stats["TotalOWAEnabledMailboxes"]);

            var page = await _server.Ok(HttpMethod.Get, "reports/exchange/" + _roleId + "/mailbox-list?CurrentPage=2&PageSize=1");
            Assert.Equal(2, (int)page["TotalRecords"]);
            Assert.Equal("Bob", (string)page["Mailboxes"].Single()["DisplayName"]);
            Assert.Equal("fabrikam", (string)page["Mailboxes"].Single()["OrganizationName"]);
        }

        [Fact]
        public async Task A_custom_report_is_kept_run_by_the_exchange_server_refused_when_its_command_is_unknown_and_deleted()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _roleId, ["DefaultDomain"] = "fabrikam.example" }))["OrganizationId"];
            await _server.Ok(HttpMethod.Post, "exchange/mail-contacts", new JObject { ["OrganizationId"] = organizationId, ["ContactName"] = "ann", ["FirstName"] = "Ann", ["LastName"] = "Lee", ["ExternalEmailAddress"] = "ann@partner.example" });
            var report = new JObject
            {
                ["ReportName"] = "contacts", ["ExchangeCommand"] = "Get-MailContact", ["AdministratorName"] = "administrator", ["Password"] = "Secret-1", ["ServerRoleId"] = _roleId,
                ["ExchangeCustomReportOutputFields"] = new JArray(new JObject { ["FieldName"] = "PrimarySmtpAddress" }, new JObject { ["FieldName"] = "RecipientType" })
            };

            int reportId = (int)(await _server.Ok(HttpMethod.Post, "reports/exchange/custom-report", report))["ReportId"];
            Assert.Equal("contacts", (string)(await _server.Ok(HttpMethod.Get, "reports/exchange/custom-report"))["ExchangeCustomReports"].Single()["ReportName"]);

            var result = await _server.Ok(HttpMethod.Get, "reports/exchange/custom-report/" + reportId + "/view-result");
            var record = result["Records"].Single();
            Assert.Equal("ann@partner.example", (string)record["PrimarySmtpAddress"]);
            Assert.Equal("contact", (string)record["RecipientType"]);

            report["ExchangeCommand"] = "Get-Nothing";
            await _server.Ok(HttpMethod.Put, "reports/exchange/custom-report/" + reportId, report);
            var (refused, answer) = await _server.Send(HttpMethod.Get, "reports/exchange/custom-report/" + reportId + "/view-result");
            Assert.Equal(HttpStatusCode.BadRequest, refused);
            Assert.Contains("Get-Nothing", (string)answer["Message"]);

            await _server.Ok(HttpMethod.Delete, "reports/exchange/custom-report/" + reportId);
            var (gone, _) = await _server.Send(HttpMethod.Get, "reports/exchange/custom-report/" + reportId);
            Assert.Equal(HttpStatusCode.NotFound, gone);
        }
    }
}
