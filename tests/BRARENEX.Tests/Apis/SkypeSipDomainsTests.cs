using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.SkypeService;
using BRARENEX.Stubs.LicenseService;
using BRARENEX.Stubs.SkypeAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// A Skype organization enabled and its SIP domains, through the in-memory server to PostgreSQL and
    /// the Skype for Business agent stand-in.
    /// </summary>
    public class SkypeSipDomainsTests : IDisposable
    {
        private readonly SkypeAgentStandIn _agent = new SkypeAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public SkypeSipDomainsTests()
        {
            _server = new HostingServer((typeof(ISkypeService), _agent, ServicePathConstants.SkypeEndpointService));
            _roleId = _server.AddRole(9, new SkypeServerRole { HostName = "sfb1.corp.example", ServerPool = "pool1.corp.example", SimpleUrlHostHeader = "meet.corp.example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""skypesipdomains""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        [Fact]
        public async Task A_SIP_domain_add_is_refused_behind_the_licence_while_the_organizations_domains_are_listed_and_read()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "organizations/skype", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _roleId, ["DomainName"] = "fabrikam.example" }))["OrganizationId"];
            var licenceService = new LicenseServiceStandIn("http://127.0.0.1:18592/");
            licenceService.Start();
            try
            {
                var (status, added) = await _server.Send(HttpMethod.Post, "skype/sip-domains", new JObject { ["OrganizationId"] = organizationId, ["SIPDomainName"] = "fabrikam.example", ["PoolId"] = 1, ["ServerId"] = 1 });
                Assert.Equal(HttpStatusCode.BadRequest, status);
                Assert.Equal("The licence service refused the request (service).", (string)added);
                Assert.StartsWith("service ", licenceService.Requests.Last());
                Assert.False(_agent.HasSipDomain("fabrikam.example"));
                Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypesipdomains"""));

                HostingServer.Sql(@"INSERT INTO ""skypesipdomains"" (""sipdomainname"", ""organizationid"", ""transactionid"") VALUES ('contoso.example', " + organizationId + ", '" + Guid.NewGuid() + "')");
                var list = await _server.Ok(HttpMethod.Get, "skype/sip-domains?OrganizationId=" + organizationId);
                Assert.Equal("contoso.example", (string)list["SipDomains"].Single()["SIPDomainName"]);
                int sipDomainId = (int)list["SipDomains"].Single()["SIPDomainId"];
                var details = await _server.Ok(HttpMethod.Get, "skype/sip-domains/" + sipDomainId + "?OrganizationId=" + organizationId);
                Assert.Equal("contoso.example", (string)details["SkypeSipDomain"]["SIPDomainName"]);
                Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Get, "skype/sip-domains/" + sipDomainId + "?OrganizationId=" + (organizationId + 1))).Status);

                // The licence allows no activity, so the delete is not queued and the domain stays.
                var deleted = await _server.Ok(HttpMethod.Delete, "skype/sip-domains/" + sipDomainId + "?OrganizationId=" + organizationId);
                Assert.StartsWith("There was some issue processing your request", (string)deleted["Status"]["UserMessage"]);
                Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypesipdomains"""));
            }
            finally
            {
                licenceService.Stop();
            }
        }

        [Fact]
        public async Task A_blank_or_taken_SIP_domain_is_refused()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "organizations/skype", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _roleId }))["OrganizationId"];
            var (status, answer) = await _server.Send(HttpMethod.Post, "skype/sip-domains", new JObject { ["OrganizationId"] = organizationId, ["SIPDomainName"] = " " });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("SIPDomainName", answer.ToString());

            HostingServer.Sql(@"INSERT INTO ""skypesipdomains"" (""sipdomainname"", ""organizationid"") VALUES ('fabrikam.example', " + organizationId + ")");
            (status, answer) = await _server.Send(HttpMethod.Post, "skype/sip-domains", new JObject { ["OrganizationId"] = organizationId, ["SIPDomainName"] = "FABRIKAM.example" });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal("SipDomain: FABRIKAM.example already exists", (string)answer);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypesipdomains"""));
        }
    }
}
