using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Provisioning.Endpoints.ExchangeServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Stubs.ExchangeAgent;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Transactions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// An organization's public folders through the exchange/public-folders routes, the in-memory
    /// server, PostgreSQL and the Exchange agent stand-in: added (recorded under its resource),
    /// listed, changed, and deleted through the folder's app link resource; the checks a request
    /// must pass first.
    /// </summary>
    public class ExchangePublicFolderTests : IDisposable
    {
        private readonly ExchangeAgentStandIn _exchange = new ExchangeAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public ExchangePublicFolderTests()
        {
            _server = new HostingServer((typeof(IExchangeServerService), _exchange, ServicePathConstants.ExchangeServerEndpointService));
            _roleId = _server.AddRole(8, new ExchangeServerRole { HostName = "ex1.corp.example", DomainController = "dc1.corp.example", RootOu = "OU=Hosting,DC=corp,DC=example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""exchangepublicfolder""; DELETE FROM ""workflowresource""; DELETE FROM ""workflowresourcewftype""; DELETE FROM ""exchangemaildomain""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        private async Task<int> Organization(string name)
        {
            return (int)(await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = name, ["ServerRoleId"] = _roleId, ["DefaultDomain"] = name + ".example" }))["OrganizationId"];
        }

        [Fact]
        public async Task A_public_folder_is_added_listed_changed_through_the_routes_and_deleted_through_its_app_link()
        {
            int organizationId = await Organization("fabrikam");
            int ownerId = HostingServer.Scalar<int>(@"SELECT ""ownerid"" FROM ""organization""");

            var (status, answer) = await _server.Send(HttpMethod.Post, "exchange/public-folders", new JObject
            {
                ["OrganizationId"] = organizationId, ["PFName"] = "sales", ["DisplayName"] = "Sales Q/A", ["MailDomainName"] = "fabrikam.example", ["MailServerType"] = "exchange2016"
            });
            Assert.True(status == HttpStatusCode.Created, status + " " + answer);
            int folderId = (int)answer["Results"]["PublicFolderId"];
            var folder = _exchange.GetPublicFoldersQuota(new ExchangePFSettingPDto { OrganizationName = "fabrikam" }).PublicFolders.Single();
            Assert.Equal(@"\fabrikam\sales", folder.Path);
            Assert.Equal("sales@fabrikam.example", folder.EmailAddress);

            var list = await _server.Ok(HttpMethod.Get, "exchange/public-folders?OrganizationId=" + organizationId);
            Assert.Equal("Sales _", (string)list["Results"].Single()["DisplayName"]);
            Assert.Equal(ownerId, (int)list["Results"].Single()["OwnerId"]);
            // the same name again is refused with the server's reason, and no row is added
            (status, answer) = await _server.Send(HttpMethod.Post, "exchange/public-folders", new JObject { ["OrganizationId"] = organizationId, ["PFName"] = "sales", ["DisplayName"] = "Sales again", ["MailServerType"] = "exchange2016" });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("already exists", (string)answer["Message"]);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangepublicfolder"""));
            await _server.Ok(HttpMethod.Put, "exchange/public-folders/" + folderId + "/general-properties", new JObject { ["ProhibitSend"] = 900, ["WarnAt"] = 800, ["AgeLimitsDays"] = 60 });
            var general = (await _server.Ok(HttpMethod.Get, "exchange/public-folders/" + folderId + "/general-properties"))["Results"];
            Assert.Equal(800, (int)general["WarnAt"]);
            Assert.Equal(60, (int)general["AgeLimitsDays"]);

            var transaction = new ExchangePublicFolderTransaction();
            var details = transaction.GetExchangePublicFolderDetails(folderId);
            var recorded = ExchangePublicFolderTransaction.ResourceTransaction.GetResourceById(details.ResourceId);
            Assert.EndsWith(" - Sales _", recorded.Name);
            Assert.Equal("ROOT", ExchangePublicFolderTransaction.ResourceTransaction.GetResourceById(recorded.ParentResourceId).Name);

            var deleted = transaction.DeletePublicFolder(new ExchangePublicFolderDeleteDto { PublicFolderId = folderId, OrganizationId = organizationId, ResourceId = details.ResourceId });
            Assert.Equal(200, deleted.StatusId);
            Assert.Empty(_exchange.GetPublicFoldersQuota(new ExchangePFSettingPDto { OrganizationName = "fabrikam" }).PublicFolders);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangepublicfolder"""));
        }

        [Fact]
        public async Task A_shared_mailbox_is_recorded_under_its_folder_and_the_folder_record_stays_its_own()
        {
            int organizationId = await Organization("fabrikam");
            var added = (await _server.Ok(HttpMethod.Post, "exchange/public-folders", new JObject { ["OrganizationId"] = organizationId, ["PFName"] = "sales", ["DisplayName"] = "Sales", ["MailServerType"] = "exchange2016", ["Sid"] = 1 }))["Results"];
            var folderId = (Guid)added["ResourceId"];

            var mailbox = ExchangePublicFolderTransaction.ResourceTransaction.GetResourcesByParentResourceAndResType(folderId, (int)ExchangePublicFolderTransaction.ResourceType.ExchangeSharedMailbox).Single();
            Assert.Equal((Guid)added["PublicFolderResourceId"], mailbox.ResourceId);
            Assert.Equal("Exch-PF-fabrikam - Sales", ExchangePublicFolderTransaction.ResourceTransaction.GetResourceById(folderId).Name);
        }

        [Fact]
        public async Task A_folder_without_a_name_is_refused_and_one_without_its_app_link_is_not_deleted()
        {
            int organizationId = await Organization("fabrikam");
            var transaction = new ExchangePublicFolderTransaction();

            var nameless = transaction.AddExchangePublicFolder(new ExchangePublicFolderDto { OrganizationId = organizationId, DisplayName = "Sales" });
            Assert.Equal((int)ExchangePublicFolderTransaction.Status.NotAcceptable, nameless.StatusId);
            Assert.Empty(_exchange.GetPublicFoldersQuota(new ExchangePFSettingPDto { OrganizationName = "fabrikam" }).PublicFolders);

            _exchange.CreatePublicFolder(new ExchangePFSettingPDto { OrganizationName = "fabrikam", Name = "kept" });
            HostingServer.Sql(@"INSERT INTO ""exchangepublicfolder"" (""pfname"", ""organizationid"", ""organizationname"") VALUES ('kept', " + organizationId + ", 'fabrikam')");
            int folderId = HostingServer.Scalar<int>(@"SELECT ""publicfolderid"" FROM ""exchangepublicfolder""");
            var refused = transaction.DeletePublicFolder(new ExchangePublicFolderDeleteDto { PublicFolderId = folderId, OrganizationId = organizationId, ResourceId = Guid.NewGuid() });

            Assert.Equal((int)ExchangePublicFolderTransaction.Status.Failed, refused.StatusId);
            Assert.Equal("Exch public folder app link not found", refused.StatusMessage);
            Assert.Single(_exchange.GetPublicFoldersQuota(new ExchangePFSettingPDto { OrganizationName = "fabrikam" }).PublicFolders);

            // a folder sent with no mail domain (its organization has no mailbox to take one of) is mail-enabled in its default domain
            await _server.Ok(HttpMethod.Post, "exchange/public-folders", new JObject { ["OrganizationId"] = organizationId, ["PFName"] = "support", ["DisplayName"] = "Support", ["MailServerType"] = "exchange2016" });
            Assert.Equal("support@fabrikam.example", HostingServer.Scalar<string>(@"SELECT ""emailid"" FROM ""exchangepublicfolder"" WHERE ""pfname"" = 'support'"));
        }
    }
}
