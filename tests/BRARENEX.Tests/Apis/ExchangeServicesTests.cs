using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Provisioning.Endpoints.ExchangeServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Stubs.ExchangeAgent;
using BRARENEX.Stubs.LicenseService;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Resources;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// An organization's Exchange resource sync through its trigger-sync route, to PostgreSQL, the Exchange agent
    /// stand-in and the licence service stand-in (which refuses).
    /// </summary>
    public class ExchangeServicesTests : IDisposable
    {
        private readonly ExchangeAgentStandIn _exchange = new ExchangeAgentStandIn { Version = "Version 15.1 (Build 2507.6)" };
        private readonly LicenseServiceStandIn _licence = new LicenseServiceStandIn("http://127.0.0.1:18592/");
        private readonly HostingServer _server;
        private readonly int _roleId;

        public ExchangeServicesTests()
        {
            _server = new HostingServer((typeof(IExchangeServerService), _exchange, ServicePathConstants.ExchangeServerEndpointService));
            _roleId = _server.AddRole(8, new ExchangeServerRole { HostName = "ex1.corp.example", DomainController = "dc1.corp.example", RootOu = "OU=Hosting,DC=corp,DC=example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
            _licence.Start();
        }

        public void Dispose()
        {
            _licence.Stop();
            HostingServer.Sql(@"DELETE FROM ""organizationactionlog""; DELETE FROM ""organizationquotableitem""; DELETE FROM ""exchangequotapackage"" WHERE ""organizationid"" > 0; DELETE FROM ""exchangemaildomain""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        private List<Dictionary<string, string>> Ask(string command, string name, string value) =>
            _exchange.InvokeExchangeCommand(new ExchangeCommandPDto { Command = command, Parameters = new Dictionary<string, string> { ["Organization"] = "fabrikam", [name] = value } }).Rows;

        [Fact]
        public async Task The_sync_makes_the_offline_address_book_and_certificate_and_keeps_the_quotas_without_the_licenced_pass()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _roleId, ["DefaultDomain"] = "fabrikam.example" }))["OrganizationId"];

            _exchange.InvokeExchangeCommand(new ExchangeCommandPDto { Command = "Set-TenantQuota", Parameters = new Dictionary<string, string> { ["ProhibitSendQuota"] = "2048", ["IssueWarningQuota"] = "1945" } });
            var answer = await _server.Ok(HttpMethod.Put, "organizations/" + organizationId + "/trigger-sync");
            Assert.Equal("Process Completed Successfully.", (string)answer["Message"]);

            Assert.Single(Ask("Get-OfflineAddressBook", "Name", ""));
            Assert.Equal("mail.fabrikam.example", Ask("Get-ClientAccessFqdn", "Name", "").Single()["Fqdn"]);
            Assert.Equal("IIS,SMTP", Ask("Get-ExchangeCertificate", "Fqdn", "mail.fabrikam.example").Single()["Services"]);
            // the refused licence stops the mailbox and public folder pass; the quotas are still measured and kept
            Assert.Contains(CcMessages.ExchangeLicenseAlerts, HostingServer.Scalar<string>(@"SELECT ""logdata"" FROM ""organizationactionlog"" WHERE ""actiontype"" = 'OrgOAB' LIMIT 1"));
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""organizationquotableitem"" WHERE ""organizationid"" = " + organizationId));
            Assert.Equal(2048d * 1024, HostingServer.Scalar<double>(@"SELECT ""hardquota"" FROM ""exchangequotapackage"" WHERE ""organizationid"" = " + organizationId));
            Assert.Equal(1945d * 1024, HostingServer.Scalar<double>(@"SELECT p.""softquota"" FROM ""exchangequotapackage"" p JOIN ""organization"" o ON o.""defaultquotapackageid"" = p.""quotapackageid"""));
        }

        [Fact]
        public async Task The_sync_of_an_organization_there_is_not_is_refused()
        {
            var (status, answer) = await _server.Send(HttpMethod.Put, "organizations/999999/trigger-sync");
            Assert.Equal(HttpStatusCode.NotFound, status);
            Assert.Equal(Messages.OrganizationNotFound, (string)answer);
        }
    }
}
