using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.SkypeService;
using BRARENEX.Stubs.SkypeAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Resources;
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
        public async Task An_organization_is_enabled_and_a_SIP_domain_added_listed_and_deleted_on_the_deployment()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "organizations/skype", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _roleId, ["DomainName"] = "fabrikam.example" }))["OrganizationId"];
            Assert.Equal("fabrikam", (string)(await _server.Ok(HttpMethod.Get, "organizations/skype"))["Organizations"].Single()["SystemName"]);

            int sipDomainId = (int)(await _server.Ok(HttpMethod.Post, "skype/sip-domains", new JObject { ["OrganizationId"] = organizationId, ["SIPDomainName"] = "Fabrikam.example" }))["SIPDomainId"];
            Assert.True(_agent.HasSipDomain("fabrikam.example"));
            Assert.Equal("https://meet.corp.example/fabrikam.example", _agent.SimpleUrlOf("fabrikam.example"));

            var list = await _server.Ok(HttpMethod.Get, "skype/sip-domains?OrganizationId=" + organizationId);
            Assert.Equal("fabrikam.example", (string)list["SipDomains"].Single()["SIPDomainName"]);
            Assert.Equal("https://meet.corp.example/fabrikam.example", (string)(await _server.Ok(HttpMethod.Get, "skype/sip-domains/" + sipDomainId))["MeetSimpleURL"]);

            await _server.Ok(HttpMethod.Delete, "skype/sip-domains/" + sipDomainId);
            Assert.False(_agent.HasSipDomain("fabrikam.example"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypesipdomains"""));
        }

        [Fact]
        public async Task A_blank_or_taken_SIP_domain_is_refused()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "organizations/skype", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _roleId }))["OrganizationId"];
            var (status, answer) = await _server.Send(HttpMethod.Post, "skype/sip-domains", new JObject { ["OrganizationId"] = organizationId, ["SIPDomainName"] = " " });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("SIPDomainName", answer.ToString());

            await _server.Ok(HttpMethod.Post, "skype/sip-domains", new JObject { ["OrganizationId"] = organizationId, ["SIPDomainName"] = "fabrikam.example" });
            (status, answer) = await _server.Send(HttpMethod.Post, "skype/sip-domains", new JObject { ["OrganizationId"] = organizationId, ["SIPDomainName"] = "FABRIKAM.example" });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(string.Format(SkypeMessages.SipDomainExists, "fabrikam.example"), (string)answer["Message"]);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypesipdomains"""));
        }
    }
}
