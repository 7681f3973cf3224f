using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Provisioning.Endpoints.ExchangeServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.Office365Service;
using BRARENEX.Stubs.ExchangeAgent;
using BRARENEX.Stubs.Office365Agent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The Exchange Online public folders of an Office 365 organization through the office365/public-folders routes
    /// to PostgreSQL and the Office 365 agent stand-in (and the Exchange agent stand-in, for the folders of Exchange organizations).
    /// </summary>
    public class Office365PublicFoldersTests : IDisposable
    {
        private readonly Office365AgentStandIn _office365 = new Office365AgentStandIn();
        private readonly ExchangeAgentStandIn _exchange = new ExchangeAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public Office365PublicFoldersTests()
        {
            _server = new HostingServer((typeof(IOffice365Service), _office365, ServicePathConstants.Office365EndpointService),
                (typeof(IExchangeServerService), _exchange, ServicePathConstants.ExchangeServerEndpointService));
            _roleId = _server.AddRole(11, new Office365ServerRole { CSPUserName = "partner@csp.example", CSPUserPassword = "Secret-1", ApplicationId = "app-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""exchangepublicfolder""; DELETE FROM ""queuedoperation""; DELETE FROM ""workflowresource""; DELETE FROM ""workflowresourcewftype"";
                DELETE FROM ""exchangemaildomain""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        private async Task<int> Tenant()
        {
            var tenant = new JObject
            {
                ["SystemName"] = "contoso", ["ServerRoleId"] = _roleId, ["OwnerId"] = 1, ["Provider"] = "Office365", ["Region"] = "US",
                ["PrimaryDomainPrefix"] = "contoso", ["DefaultDomain"] = "contoso.example", ["AddressLine1"] = "1 Main St", ["City"] = "Springfield",
                ["State"] = "IL", ["ZipCode"] = "62701", ["FirstName"] = "Ada", ["LastName"] = "Lovelace", ["EmailAddress"] = "ada@contoso.example", ["PhoneNumber"] = "555-0100"
            };
            return (int)(await _server.Ok(HttpMethod.Post, "office365/organizations", tenant))["OrganizationId"];
        }

        private async Task<int> Folder(int organizationId, string name)
        {
            var (status, body) = await _server.Send(HttpMethod.Post, "office365/public-folders", new JObject { ["PFName"] = name, ["OrganizationId"] = organizationId, ["IsMailEnabled"] = false, ["MailServerType"] = "Office365" });
            Assert.True(status == HttpStatusCode.Created, body?.ToString());
            return (int)body["ObjectId"];
        }

        /// <summary>
        /// A folder "sales" of a new Exchange organization of that name on the Exchange role.
        /// </summary>
        private async Task<int> ExchangeFolder(int roleId, string organization)
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = organization, ["ServerRoleId"] = roleId, ["DefaultDomain"] = organization + ".example" }))["OrganizationId"];
            return (int)(await _server.Ok(HttpMethod.Post, "exchange/public-folders", new JObject { ["OrganizationId"] = organizationId, ["PFName"] = "sales", ["DisplayName"] = "Sales", ["MailDomainName"] = organization + ".example", ["MailServerType"] = "exchange2016" }))["Results"]["PublicFolderId"];
        }

        [Fact]
        public async Task A_folder_is_made_in_the_tenant_listed_shown_mail_enabled_and_its_removal_queued()
        {
            int organizationId = await Tenant();
            int folderId = await Folder(organizationId, "Projects");
            var tenant = _office365.PublicFoldersOf(_office365.Tenants.Keys.Single());
            Assert.Equal("Projects", tenant["\\Projects"].Name);

            Assert.Equal(1, (int)(await _server.Ok(HttpMethod.Get, "office365/public-folders?OrganizationId=" + organizationId))["Total"]);
            Assert.Equal("Projects", (string)(await _server.Ok(HttpMethod.Get, "office365/public-folders/" + folderId))["PFName"]);

            await _server.Ok(HttpMethod.Put, "office365/public-folders/" + folderId + "/enable-disable", new JObject { ["PublicFolderId"] = folderId, ["IsMailEnabled"] = true });
            var address = HostingServer.Scalar<string>(@"SELECT emailid FROM ""exchangepublicfolder""");
            Assert.StartsWith("Projects@", address);
            Assert.Equal(address, tenant["\\Projects"].EmailAddress);

            Assert.Equal(HttpStatusCode.Accepted, (await _server.Send(HttpMethod.Delete, "office365/public-folders/" + folderId)).Status);
            Assert.Equal("Delete", HostingServer.Scalar<string>(@"SELECT operationname FROM ""queuedoperation"" WHERE sourcename = 'PublicFolder' AND sourceid = " + folderId));
        }

        [Fact]
        public async Task A_folder_the_tenant_no_longer_has_is_removed_here_at_once()
        {
            int organizationId = await Tenant();
            int folderId = await Folder(organizationId, "Archive");
            _office365.PublicFoldersOf(_office365.Tenants.Keys.Single()).Clear();

            Assert.Equal(HttpStatusCode.NoContent, (await _server.Send(HttpMethod.Delete, "office365/public-folders/" + folderId)).Status);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangepublicfolder"""));
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Delete, "office365/public-folders/" + folderId)).Status);
        }

        [Fact]
        public async Task A_customer_lists_the_folders_of_its_own_organization_and_not_of_one_whose_id_is_its_user_id()
        {
            // the organization 9401 of the customer 9402; the customer 9401 is another
            await Folder(await Tenant(), "Projects");
            HostingServer.Sql(@"UPDATE ""organization"" SET ""organizationid"" = 9401, ""ownerid"" = 9402; UPDATE ""exchangepublicfolder"" SET ""organizationid"" = 9401");

            _server.AuthToken = HostingServer.CustomerToken(9402);
            Assert.Equal(1, (int)(await _server.Ok(HttpMethod.Get, "office365/public-folders?OrganizationId=9401"))["Total"]);
            _server.AuthToken = HostingServer.CustomerToken(9401);
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Get, "office365/public-folders?OrganizationId=9401")).Status);
        }

        [Fact]
        public async Task With_the_real_rights_a_customer_deletes_its_own_organizations_folder_and_not_another_customers()
        {
            int folderId = await Folder(await Tenant(), "Projects");
            SupportApi.AddCustomers();
            try
            {
                HostingServer.Sql(@"UPDATE ""organization"" SET ""ownerid"" = " + SupportApi.CustomerId);
                // the tokens as SupportApi's; the users and the rights over them as the back end has them
                var tokens = new Mock<ITokenTransaction>();
                tokens.Setup(t => t.ValidateToken("customer-token", It.IsAny<string>())).Returns(SupportApi.User(SupportApi.CustomerId));
                tokens.Setup(t => t.ValidateToken("stranger-token", It.IsAny<string>())).Returns(SupportApi.User(SupportApi.StrangerId));
                using (var server = new ApiServer(builder =>
                {
                    builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                    builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
                }))
                {
                    await server.Send(HttpMethod.Delete, "office365/public-folders/" + folderId, SupportApi.Stranger, expected: HttpStatusCode.BadRequest);
                    Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""queuedoperation"""));
                    await server.Send(HttpMethod.Delete, "office365/public-folders/" + folderId, SupportApi.Customer, expected: HttpStatusCode.Accepted);
                }
            }
            finally
            {
                SupportApi.RemoveCustomers();
            }
        }

        [Theory]
        [InlineData("accepted-senders")]
        [InlineData("rejected-senders")]
        public async Task The_senders_change_the_folder_of_the_route_not_the_one_the_body_names(string senders)
        {
            int roleId = _server.AddRole(8, new ExchangeServerRole { HostName = "ex1.corp.example", DomainController = "dc1.corp.example", RootOu = "OU=Hosting,DC=corp,DC=example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
            var folders = new[] { await ExchangeFolder(roleId, "contoso"), await ExchangeFolder(roleId, "fabrikam") };

            await _server.Ok(HttpMethod.Put, "office365/public-folders/" + folders[0] + "/" + senders, new JObject
            {
                ["PublicFolderId"] = folders[1], ["ExchangeRecipients"] = new JArray(new JObject { ["EmailAddress"] = "anna@contoso.example" })
            });
            Assert.Equal("anna@contoso.example", (string)(await _server.Ok(HttpMethod.Get, "exchange/public-folders/" + folders[0] + "/" + senders))["Results"]["ExchangeRecipients"].Single()["EmailAddress"]);
            Assert.Empty((await _server.Ok(HttpMethod.Get, "exchange/public-folders/" + folders[1] + "/" + senders))["Results"]["ExchangeRecipients"]);
        }

        [Theory]
        [InlineData("Projects", false, true, HttpStatusCode.BadRequest)]
        [InlineData("Team Docs", true, true, HttpStatusCode.BadRequest)]
        [InlineData("Other", false, false, HttpStatusCode.NotFound)]
        public async Task A_folder_of_a_name_in_use_a_mail_name_with_a_space_or_of_an_unknown_organization_is_refused(string name, bool mailEnabled, bool knownOrganization, HttpStatusCode expected)
        {
            int organizationId = await Tenant();
            await Folder(organizationId, "Projects");
            var folder = new JObject { ["PFName"] = name, ["OrganizationId"] = knownOrganization ? organizationId : 999999, ["IsMailEnabled"] = mailEnabled, ["MailServerType"] = "Office365" };
            Assert.Equal(expected, (await _server.Send(HttpMethod.Post, "office365/public-folders", folder)).Status);
        }
    }
}
