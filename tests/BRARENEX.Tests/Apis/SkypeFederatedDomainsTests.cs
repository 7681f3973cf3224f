using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos.Skype;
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
    /// A Skype for Business server role's configuration through the skype-server routes (its federated domains,
    /// registrar pools and time zones), to PostgreSQL and the Skype for Business agent stand-in on the role's server.
    /// </summary>
    public class SkypeFederatedDomainsTests : IDisposable
    {
        private readonly SkypeAgentStandIn _agent = new SkypeAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;
        private readonly LicenseServiceStandIn _licenceService = new LicenseServiceStandIn("http://127.0.0.1:18592/");

        public SkypeFederatedDomainsTests()
        {
            _server = new HostingServer((typeof(ISkypeService), _agent, ServicePathConstants.SkypeEndpointService));
            _roleId = _server.AddRole(9, new SkypeServerRole { HostName = "sfb1.corp.example", ServerPool = "pool1.corp.example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
            HostingServer.Sql(@"UPDATE ""serverroles"" SET ""provisioningusername"" = 'administrator@corp.example' WHERE ""serverroleid"" = " + _roleId);
            _licenceService.Start();
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""skypefederateddomain""; DELETE FROM ""skypequota""; DELETE FROM ""skypeuser""; DELETE FROM ""skypesipdomains""");
            _licenceService.Stop();
            _server.Dispose();
        }

        private JObject Domain(string name)
        {
            return new JObject { ["DomainName"] = name, ["DomainType"] = "Allowed", ["ProxyFqdn"] = "sip." + name, ["Port"] = 5061, ["Comment"] = "partner", ["ServerRoleId"] = _roleId };
        }

        private void TwoSipDomains()
        {
            HostingServer.Sql(@"INSERT INTO ""skypesipdomains"" (""sipdomainname"", ""serverroleid"") VALUES ('corp.example', " + _roleId + "), ('corp2.example', " + _roleId + ")");
        }

        [Fact]
        public async Task A_domain_is_refused_behind_the_licence_on_a_role_of_one_SIP_domain_and_federated_on_a_role_of_more()
        {
            var refused = await _server.Send(HttpMethod.Post, "skype-server/" + _roleId + "/federated-domains", Domain("fabrikam.example"));
            Assert.Equal(HttpStatusCode.NotFound, refused.Status);
            Assert.Contains("premium federated domains service", (string)refused.Body["Message"]);
            Assert.StartsWith("service ", _licenceService.Requests.Last());
            Assert.False(_agent.HasFederatedDomain("fabrikam.example"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypefederateddomain"""));

            TwoSipDomains();
            var added = await _server.Ok(HttpMethod.Post, "skype-server/" + _roleId + "/federated-domains", Domain("fabrikam.example"));
            Assert.True((int)added["Id"] > 0);
            Assert.True(_agent.HasFederatedDomain("fabrikam.example"));
            Assert.Equal("sip.fabrikam.example", HostingServer.Scalar<string>(@"SELECT ""proxyfqdn"" FROM ""skypefederateddomain"" WHERE ""federateddomain"" = 'fabrikam.example' AND ""skypeaction"" = 'Allowed'"));
            Assert.Equal(1, HostingServer.Scalar<int>(@"SELECT ""sipfederateddomaincount"" FROM ""skypequota"" WHERE ""apiuserid"" = 1 AND ""serverroleid"" = " + _roleId));
        }

        [Fact]
        public async Task A_domain_without_its_type_is_refused()
        {
            TwoSipDomains();
            var typeless = Domain("fabrikam.example");
            typeless.Remove("DomainType");
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, "skype-server/" + _roleId + "/federated-domains", typeless)).Status);
            Assert.False(_agent.HasFederatedDomain("fabrikam.example"));
        }

        [Fact]
        public async Task The_domains_of_the_roles_users_are_listed_and_a_federation_ended_twice_is_refused_the_second_time()
        {
            TwoSipDomains();
            await _server.Ok(HttpMethod.Post, "skype-server/" + _roleId + "/federated-domains", Domain("fabrikam.example"));
            HostingServer.Sql(@"INSERT INTO ""skypeuser"" (""sipaddress"", ""serverroleid"") VALUES ('ann@corp.example', " + _roleId + "), ('Bob@Fabrikam.example', " + _roleId + ")");

            var list = await _server.Ok(HttpMethod.Get, "skype-server/" + _roleId + "/federated-domains");
            var federated = Assert.Single(list);
            Assert.Equal("fabrikam.example", (string)federated["DomainName"]);
            Assert.Equal(_roleId, (int)federated["ServerRoleId"]);

            var ended = await _server.Ok(HttpMethod.Delete, "skype-server/" + _roleId + "/federated-domains/fabrikam.example?DomainName=fabrikam.example&DomainType=Allowed");
            Assert.Equal(1, (int)ended["StatusId"]);
            Assert.False(_agent.HasFederatedDomain("fabrikam.example"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypefederateddomain"""));

            var again = await _server.Ok(HttpMethod.Delete, "skype-server/" + _roleId + "/federated-domains/fabrikam.example?DomainName=fabrikam.example&DomainType=Allowed");
            Assert.Equal(2, (int)again["StatusId"]);
        }

        [Fact]
        public async Task A_domain_federated_without_a_port_is_listed_once_the_role_has_a_user_of_it()
        {
            TwoSipDomains();
            var portless = Domain("fabrikam.example");
            portless.Remove("Port");
            await _server.Ok(HttpMethod.Post, "skype-server/" + _roleId + "/federated-domains", portless);
            HostingServer.Sql(@"INSERT INTO ""skypeuser"" (""sipaddress"", ""serverroleid"") VALUES ('bob@fabrikam.example', " + _roleId + ")");

            var list = await _server.Ok(HttpMethod.Get, "skype-server/" + _roleId + "/federated-domains");
            Assert.Equal("fabrikam.example", (string)Assert.Single(list)["DomainName"]);
        }

        [Fact]
        public async Task The_roles_server_answers_its_registrar_pools_and_time_zones_and_a_role_without_Skype_settings_none()
        {
            var pools = await _server.Ok(HttpMethod.Get, "skype-server/" + _roleId + "/registrar-pools");
            Assert.Equal("pool1.corp.example", (string)pools[0]["PoolName"]);
            var zones = await _server.Ok(HttpMethod.Get, "skype-server/" + _roleId + "/time-zones");
            Assert.NotEmpty(zones);

            int otherRole = _server.AddRole(9, new SharePointServerRole());
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "skype-server/" + otherRole + "/registrar-pools")).Status);
        }

        [Fact]
        public async Task A_user_is_given_a_pool_an_application_service_and_a_policy_on_the_server_and_an_unknown_user_none()
        {
            var role = "\"SkypeServerRoleId\":" + _roleId + ",\"ServerRoleId\":" + _roleId;
            await _server.Ok(HttpMethod.Post, "skype-server/registrar-pools/1/assign", JObject.Parse("{\"UserId\":1," + role + ",\"Pools\":[{\"PoolName\":\"pool1.corp.example\"}]}"));
            await _server.Ok(HttpMethod.Post, "skype-server/application-services/1/assign", JObject.Parse("{\"UserId\":1," + role + ",\"ApplicationServices\":[{\"ApplicationServiceName\":\"ApplicationServer:pool1.corp.example\"}]}"));
            await _server.Ok(HttpMethod.Post, "skype-server/user-policies/1/assign", JObject.Parse("{\"UserId\":1," + role + ",\"AssignedPolicies\":[{\"Name\":\"Tag:VoiceDefault\",\"PolicyType\":\"Voice\",\"IsPolicyAssigned\":true}]}"));

            Assert.Equal("pool1.corp.example", (string)Assert.Single(await _server.Ok(HttpMethod.Get, "skype-server/" + _roleId + "/registrar-pools/1"))["PoolName"]);
            Assert.Equal("ApplicationServer:pool1.corp.example", (string)Assert.Single(await _server.Ok(HttpMethod.Get, "skype-server/" + _roleId + "/application-services/1"))["ApplicationServiceName"]);
            var granted = (await _server.Ok(HttpMethod.Get, "skype-server/" + _roleId + "/user-policies/1")).Where(p => (bool)p["IsSelected"]);
            Assert.Equal("Tag:VoiceDefault", (string)Assert.Single(granted)["Name"]);
            var held = _agent.GetSkypeUser(new SkypeUserPDto { UserName = HostingServer.Scalar<string>(@"SELECT ""username"" FROM ""user"" WHERE ""userid"" = 1") });
            Assert.Equal("pool1.corp.example", held.RegistrarPool);

            var refused = await _server.Ok(HttpMethod.Post, "skype-server/registrar-pools/77/assign", JObject.Parse("{\"UserId\":77," + role + ",\"Pools\":[{\"PoolName\":\"pool1.corp.example\"}]}"));
            Assert.True((bool)refused["HasErrors"]);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "skype-server/" + _roleId + "/registrar-pools/77")).Status);
        }

        [Fact]
        public async Task A_connectivity_check_reaches_the_agent_of_the_servers_address_and_one_of_no_server_held_is_refused()
        {
            var settings = new JObject { ["ServerIp"] = "127.0.0.1", ["HostName"] = "sfb1.corp.example", ["AdminUserName"] = "administrator", ["AdminUserPassword"] = "Secret-1" };
            Assert.Equal("Connected.", (string)(await _server.Ok(HttpMethod.Post, "skype-server/connect", settings))["Message"]);

            settings["ServerIp"] = "127.0.0.9";
            Assert.NotEqual(HttpStatusCode.OK, (await _server.Send(HttpMethod.Post, "skype-server/connect", settings)).Status);
        }
    }
}
