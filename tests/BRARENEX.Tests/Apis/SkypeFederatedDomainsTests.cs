using System;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.SkypeService;
using BRARENEX.Stubs.LicenseService;
using BRARENEX.Stubs.SkypeAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Models.Types;
using BRARENEX.Workflow.Apis.Transactions;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The domains federated with a Skype for Business server role, through SkypeFederatedDomainTransaction to
    /// PostgreSQL and the Skype for Business agent stand-in on the role's server.
    /// </summary>
    public class SkypeFederatedDomainsTests : IDisposable
    {
        private readonly SkypeAgentStandIn _agent = new SkypeAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;
        private readonly SkypeFederatedDomainTransaction _transaction = new SkypeFederatedDomainTransaction { Endpoints = new EndpointsTransaction() };
        private readonly LicenseServiceStandIn _licenceService = new LicenseServiceStandIn("http://127.0.0.1:18592/");

        public SkypeFederatedDomainsTests()
        {
            _server = new HostingServer((typeof(ISkypeService), _agent, ServicePathConstants.SkypeEndpointService));
            _roleId = _server.AddRole(9, new SkypeServerRole { HostName = "sfb1.corp.example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
            HostingServer.Sql(@"UPDATE ""serverroles"" SET ""provisioningusername"" = 'administrator@corp.example' WHERE ""serverroleid"" = " + _roleId);
            _licenceService.Start();
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""skypefederateddomain""; DELETE FROM ""skypequota""; DELETE FROM ""skypeuser""; DELETE FROM ""skypesipdomains""");
            _licenceService.Stop();
            _server.Dispose();
        }

        private SkypeFederatedDomainDto Domain(string name)
        {
            return new SkypeFederatedDomainDto { DomainName = name, DomainType = "Allowed", ProxyFqdn = "sip." + name, Port = 5061, Comment = "partner", ServerRoleId = _roleId, ApiUserId = 1 };
        }

        [Fact]
        public void A_domain_is_refused_behind_the_licence_on_a_role_of_one_SIP_domain_and_federated_on_a_role_of_more()
        {
            var refused = _transaction.AddFederatedSipDomain(Domain("fabrikam.example"));
            Assert.Equal((int)StatusEnum.QuotaGeneralException, refused.StatusId);
            Assert.False(_agent.HasFederatedDomain("fabrikam.example"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypefederateddomain"""));

            HostingServer.Sql(@"INSERT INTO ""skypesipdomains"" (""sipdomainname"", ""serverroleid"") VALUES ('corp.example', " + _roleId + "), ('corp2.example', " + _roleId + ")");
            var added = _transaction.AddFederatedSipDomain(Domain("fabrikam.example"));
            Assert.Equal((int)StatusEnum.Backend_OperationSuccess, added.StatusId);
            Assert.True(_agent.HasFederatedDomain("fabrikam.example"));
            Assert.Equal("sip.fabrikam.example", HostingServer.Scalar<string>(@"SELECT ""proxyfqdn"" FROM ""skypefederateddomain"" WHERE ""federateddomain"" = 'fabrikam.example' AND ""skypeaction"" = 'Allowed'"));
            Assert.Equal(1, HostingServer.Scalar<int>(@"SELECT ""sipfederateddomaincount"" FROM ""skypequota"" WHERE ""apiuserid"" = 1 AND ""serverroleid"" = " + _roleId));
        }

        [Fact]
        public void The_domains_of_the_roles_users_are_listed_with_their_federation_and_a_federation_ended_twice_is_refused_the_second_time()
        {
            HostingServer.Sql(@"INSERT INTO ""skypesipdomains"" (""sipdomainname"", ""serverroleid"") VALUES ('corp.example', " + _roleId + "), ('corp2.example', " + _roleId + ")");
            Assert.Equal((int)StatusEnum.Backend_OperationSuccess, _transaction.AddFederatedSipDomain(Domain("fabrikam.example")).StatusId);
            HostingServer.Sql(@"INSERT INTO ""skypeuser"" (""sipaddress"", ""serverroleid"") VALUES ('ann@corp.example', " + _roleId + "), ('Bob@Fabrikam.example', " + _roleId + ")");

            var list = _transaction.GetFederatedSipDomains(_roleId);
            Assert.Equal("corp.example", list.DefaultDomain);
            var federated = Assert.Single(list.FederatedDomains);
            Assert.Equal("fabrikam.example", federated.FederatedDomain);
            Assert.Equal("sip.fabrikam.example", federated.ProxyFqdn);
            Assert.Equal(5061, federated.Port);

            var ended = _transaction.DeleteFederatedSipDomain(new DeleteSkypeFederatedDomainDto { DomainName = "fabrikam.example", DomainType = "Allowed", ServerRoleId = _roleId });
            Assert.Equal((int)StatusEnum.Backend_OperationSuccess, ended.StatusId);
            Assert.False(_agent.HasFederatedDomain("fabrikam.example"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypefederateddomain"""));

            var again = _transaction.DeleteFederatedSipDomain(new DeleteSkypeFederatedDomainDto { DomainName = "fabrikam.example", DomainType = "Allowed", ServerRoleId = _roleId });
            Assert.Equal((int)StatusEnum.Backend_OperationFailed, again.StatusId);
        }
    }
}
