using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.ActiveDirectoryService;
using BRARENEX.Provisioning.Endpoints.ExchangeServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Stubs.ActiveDirectoryAgent;
using BRARENEX.Stubs.ExchangeAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Resources;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The organizations routes through the in-memory server to PostgreSQL and the Active
    /// Directory agent stand-in, on a server with an Active Directory role.
    /// </summary>
    public class OrganizationsTests : IDisposable
    {
        private const string RootOu = "OU=Hosting,DC=corp,DC=example";

        private readonly ActiveDirectoryAgentStandIn _directory = new ActiveDirectoryAgentStandIn();
        private readonly ExchangeAgentStandIn _exchange = new ExchangeAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;
        private readonly int _exchangeRoleId;

        public OrganizationsTests()
        {
            _server = new HostingServer((typeof(IActiveDirectoryService), _directory, ServicePathConstants.ActiveDirectoryEndpointService),
                                        (typeof(IExchangeServerService), _exchange, ServicePathConstants.ExchangeServerEndpointService));
            _roleId = _server.AddRole(10, new ActiveDirectoryRole { DomainController = "dc1.corp.example", RootOu = RootOu, ADAdmin = "administrator", ADAdminPassword = "Secret-1" });
            _exchangeRoleId = _server.AddRole(8, new ExchangeServerRole { HostName = "ex1.corp.example", DomainController = "dc1.corp.example", RootOu = RootOu, AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""activedirectorytrust""; DELETE FROM ""activedirectoryobject""; DELETE FROM ""exchangemaildomain""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        [Fact]
        public async Task An_organization_is_made_as_an_OU_listed_and_deleted()
        {
            var made = await _server.Ok(HttpMethod.Post, "organizations/active-directory", new JObject { ["SystemName"] = "contoso", ["ServerRoleId"] = _roleId, ["OwnerId"] = 1, ["OrganizationSuffix"] = "contoso.example", ["CountryId"] = 1, ["State"] = "CA", ["City"] = "San Jose" });
            int organizationId = (int)made["OrganizationId"];
            Assert.True(_directory.HasOU("OU=contoso," + RootOu));
            Assert.Equal("ActiveDirectory", HostingServer.Scalar<string>(@"SELECT ""rolename"" FROM ""organization"" WHERE ""organizationid"" = " + organizationId));

            // the list shows the state's name as the city and the country's as the state
            var listed = (await _server.Ok(HttpMethod.Get, "organizations/active-directory"))["Organizations"].Single();
            Assert.Equal(new[] { "contoso", "California", "United States" }, new[] { (string)listed["SystemName"], (string)listed["City"], (string)listed["State"] });

            await _server.Ok(HttpMethod.Post, "organizations/" + organizationId + "/active-directory/sub-ou", new JObject { ["OrganizationId"] = organizationId, ["OUName"] = "sales" });
            Assert.True(_directory.HasOU("OU=sales,OU=contoso," + RootOu));
            // one the domain controller holds already is refused with its reason
            var (refused, reason) = await _server.Send(HttpMethod.Post, "organizations/" + organizationId + "/active-directory/sub-ou", new JObject { ["OrganizationId"] = organizationId, ["OUName"] = "sales" });
            Assert.Equal(HttpStatusCode.BadRequest, refused);
            Assert.Contains("already exists", (string)reason["Message"]);
            // a sub-OU is deleted, the organization's own OU is no sub-OU of it
            var (status, _) = await _server.Send(HttpMethod.Delete, "organizations/" + organizationId + "/active-directory/sub-ou?ouDn=" + Uri.EscapeDataString("OU=contoso," + RootOu));
            Assert.Equal(HttpStatusCode.BadRequest, status);
            await _server.Ok(HttpMethod.Delete, "organizations/" + organizationId + "/active-directory/sub-ou?ouDn=" + Uri.EscapeDataString("OU=sales,OU=contoso," + RootOu));
            Assert.False(_directory.HasOU("OU=sales,OU=contoso," + RootOu));
            Assert.True(_directory.HasOU("OU=contoso," + RootOu));

            await _server.Ok(HttpMethod.Delete, "organizations/" + organizationId + "/active-directory");
            Assert.False(_directory.HasOU("OU=contoso," + RootOu));
            Assert.False(_directory.HasOU("OU=sales,OU=contoso," + RootOu));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""organization"""));
        }

        /// <summary>
        /// An organization of an Active Directory role that has no settings yet is managed in house: it is
        /// stored and listed once.
        /// </summary>
        [Fact]
        public async Task An_organization_of_a_role_without_settings_is_stored_and_listed_once()
        {
            int bareRoleId = HostingServer.Scalar<int>(@"INSERT INTO ""serverroles"" (""roleid"", ""serverid"", ""serverip"", ""displayname"") VALUES (10, " + _server.ServerId + @", '127.0.0.1', 'bare role') RETURNING ""serverroleid""");
            await _server.Ok(HttpMethod.Post, "organizations/active-directory", new JObject { ["SystemName"] = "northwind", ["ServerRoleId"] = bareRoleId, ["OrganizationSuffix"] = "northwind.example" });
            Assert.Equal("northwind", (string)(await _server.Ok(HttpMethod.Get, "organizations/active-directory"))["Organizations"].Single()["SystemName"]);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""organization"""));
        }

        [Fact]
        public async Task An_Exchange_organization_is_made_on_the_Exchange_server_listed_and_deleted()
        {
            var made = await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _exchangeRoleId, ["DefaultDomain"] = "fabrikam.example" });
            int organizationId = (int)made["OrganizationId"];
            Assert.Contains("fabrikam.example", _exchange.OrganizationOf("fabrikam").Domains);

            var list = await _server.Ok(HttpMethod.Get, "organizations/exchange");
            Assert.Equal("fabrikam", (string)list["Organizations"].Single()["SystemName"]);
            Assert.Empty((await _server.Ok(HttpMethod.Get, "organizations/active-directory"))["Organizations"]);

            await _server.Ok(HttpMethod.Delete, "organizations/" + organizationId + "/exchange");
            Assert.Null(_exchange.OrganizationOf("fabrikam"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""organization"""));
        }

        [Fact]
        public async Task An_organization_without_a_name_is_refused_and_one_with_its_name_is_the_same()
        {
            var (status, answer) = await _server.Send(HttpMethod.Post, "organizations/active-directory", new JObject { ["SystemName"] = "", ["ServerRoleId"] = _roleId, ["OrganizationSuffix"] = "contoso.example" });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("SystemName", answer.ToString());

            // the owner's organization of that name is taken again, its recipient management set and policy updated
            var made = await _server.Ok(HttpMethod.Post, "organizations/active-directory", new JObject { ["SystemName"] = "contoso", ["ServerRoleId"] = _roleId, ["OrganizationSuffix"] = "contoso.example" });
            var again = await _server.Ok(HttpMethod.Post, "organizations/active-directory", new JObject { ["SystemName"] = "contoso", ["ServerRoleId"] = _roleId, ["OrganizationSuffix"] = "contoso.example", ["Users"] = new JObject { ["RecipientManagementSetId"] = "6f1c1f58-7a1b-4f0e-9b61-2a8d8f0c2e11" } });
            Assert.Equal((int)made["OrganizationId"], (int)again["OrganizationId"]);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""organization"""));
            Assert.Equal("6f1c1f58-7a1b-4f0e-9b61-2a8d8f0c2e11", HostingServer.Scalar<Guid>(@"SELECT ""recipientmanagementsetid"" FROM ""organization""").ToString());

            (status, _) = await _server.Send(HttpMethod.Delete, "organizations/999999/active-directory");
            Assert.Equal(HttpStatusCode.NotFound, status);
        }

        [Fact]
        public async Task A_user_and_a_group_of_an_organization_are_made_changed_and_deleted()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "organizations/active-directory", new JObject { ["SystemName"] = "contoso", ["ServerRoleId"] = _roleId, ["OrganizationSuffix"] = "contoso.example" }))["OrganizationId"];

            var user = new JObject { ["SystemName"] = "jsmith", ["DisplayName"] = "Jo Smith", ["Password"] = "Secret-1", ["OrganizationId"] = organizationId };
            int userId = (int)(await _server.Ok(HttpMethod.Post, "active-directory/users", user))["ActiveDirectoryObjectId"];
            var made = _directory.ObjectOf("jsmith@contoso.example");
            Assert.Equal("CN=jsmith,OU=contoso," + RootOu, made.Info.DistinguishedName);
            var (status, _) = await _server.Send(HttpMethod.Post, "active-directory/users", user);
            Assert.Equal(HttpStatusCode.Conflict, status);

            var users = await _server.Ok(HttpMethod.Get, "active-directory/users?OrganizationId=" + organizationId);
            Assert.Equal("jsmith@contoso.example", (string)users["ActiveDirectoryObjects"].Single()["UPN"]);

            await _server.Ok(HttpMethod.Put, "active-directory/users/" + userId + "/status", new JObject { ["IsDisabled"] = true });
            Assert.True(made.IsDisabled);
            Assert.True(HostingServer.Scalar<bool>(@"SELECT ""isdisabled"" FROM ""activedirectoryobject"" WHERE ""activedirectoryobjectid"" = " + userId));
            await _server.Ok(HttpMethod.Put, "active-directory/users/" + userId + "/change-password", new JObject { ["UserId"] = userId, ["Password"] = "Secret-2" });
            Assert.Equal("Secret-2", made.Info.Password);

            int groupId = (int)(await _server.Ok(HttpMethod.Post, "active-directory/groups", new JObject { ["SystemName"] = "staff", ["DisplayName"] = "Staff", ["Email"] = "staff@contoso.example", ["OrganizationId"] = organizationId, ["IsDistribution"] = true }))["ActiveDirectoryObjectId"];
            // a group without a name is refused (the domain controller makes none)
            (status, _) = await _server.Send(HttpMethod.Post, "active-directory/groups", new JObject { ["OrganizationId"] = organizationId });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            await _server.Ok(HttpMethod.Put, "active-directory/groups/" + groupId + "/members", new JObject { ["RecipientsAddresses"] = new JArray("jsmith@contoso.example") });
            Assert.Equal(new[] { "jsmith@contoso.example" }, _directory.ObjectOf("CN=staff,OU=contoso," + RootOu).Members);
            // the group's details carry its members as the domain controller holds them
            var group = await _server.Ok(HttpMethod.Get, "active-directory/groups/" + groupId);
            Assert.Equal("jsmith@contoso.example", (string)group["RecipientsAddresses"].Single());
            // sent as a distribution group, it is made and kept as one
            Assert.True((bool)group["IsDistribution"]);
            Assert.False(_directory.ObjectOf("CN=staff,OU=contoso," + RootOu).Info.IsSecurityGroup);
            await _server.Ok(HttpMethod.Post, "active-directory/contacts", new JObject { ["SystemName"] = "alee", ["DisplayName"] = "Ann Lee", ["Email"] = "alee@fabrikam.example", ["OrganizationId"] = organizationId });
            var stats = await _server.Ok(HttpMethod.Get, "organizations/" + organizationId);
            Assert.Equal(new[] { 1, 1, 1 }, new[] { (int)stats["TotalAdUsers"], (int)stats["TotalAdGroups"], (int)stats["TotalAdContacts"] });
            // the users and groups kept for the organization, as recipients
            Assert.Equal("jsmith@contoso.example", (string)(await _server.Ok(HttpMethod.Get, "organizations/" + organizationId + "/groups?ListType=adusers"))["ExchangeRecipients"].Single()["EmailAddress"]);
            Assert.Equal("staff@contoso.example", (string)(await _server.Ok(HttpMethod.Get, "organizations/" + organizationId + "/groups?ListType=groups"))["ExchangeRecipients"].Single()["EmailAddress"]);

            await _server.Ok(HttpMethod.Delete, "active-directory/objects/" + userId);
            Assert.Null(_directory.ObjectOf("jsmith@contoso.example"));
            (status, _) = await _server.Send(HttpMethod.Get, "active-directory/users/" + userId);
            Assert.Equal(HttpStatusCode.NotFound, status);

            await _server.Ok(HttpMethod.Delete, "organizations/" + organizationId + "/active-directory");
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""activedirectoryobject"""));
        }

        [Fact]
        public async Task The_sub_OUs_of_an_organization_are_listed_and_a_trust_in_use_is_not_deleted()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "organizations/active-directory", new JObject { ["SystemName"] = "contoso", ["ServerRoleId"] = _roleId, ["OrganizationSuffix"] = "contoso.example" }))["OrganizationId"];
            await _server.Ok(HttpMethod.Post, "organizations/" + organizationId + "/active-directory/sub-ou", new JObject { ["OrganizationId"] = organizationId, ["OUName"] = "sales" });
            var ous = await _server.Ok(HttpMethod.Get, "active-directory/sub-ous/" + organizationId);
            Assert.Equal("OU=sales,OU=contoso," + RootOu, (string)ous["OrganizationalUnits"].Single()["Path"]);

            var trust = new JObject { ["ServerRoleId"] = _roleId, ["DisplayName"] = "corp", ["DomainController"] = "dc1.corp.example", ["ADAdmin"] = "administrator", ["ADAdminPassword"] = "Secret-1", ["RootOU"] = "OU=Hosting" };
            var (status, _) = await _server.Send(HttpMethod.Post, "active-directory/trust", trust);
            Assert.Equal(HttpStatusCode.BadRequest, status);
            trust["RootOU"] = RootOu;
            await _server.Ok(HttpMethod.Post, "active-directory/trust", trust);
            (status, _) = await _server.Send(HttpMethod.Post, "active-directory/trust", trust);
            Assert.Equal(HttpStatusCode.Conflict, status);
            int trustId = (int)(await _server.Ok(HttpMethod.Get, "active-directory/trust"))["ActiveDirectoryList"].Single()["ActiveDirectoryTrustId"];

            await _server.Ok(HttpMethod.Post, "active-directory/trust/" + trustId + "/organizations", new JObject { ["Organizations"] = new JArray(new JObject { ["OrganizationId"] = organizationId }) });
            Assert.Equal("contoso", (string)(await _server.Ok(HttpMethod.Get, "active-directory/trust/" + trustId + "/organizations"))["Organizations"].Single()["OrganizationName"]);
            (status, _) = await _server.Send(HttpMethod.Delete, "active-directory/trust/" + trustId);
            Assert.Equal(HttpStatusCode.Conflict, status);

            await _server.Ok(HttpMethod.Post, "active-directory/trust/" + trustId + "/organizations", new JObject { ["Organizations"] = new JArray() });
            await _server.Ok(HttpMethod.Delete, "active-directory/trust/" + trustId);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""activedirectorytrust"""));
        }
    }
}
