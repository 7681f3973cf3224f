using System;
using System.Linq;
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
using Resource = BRARENEX.Workflow.Apis.Transactions.ExchangePublicFolderTransaction.Resource;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// An organization's public folders through ExchangePublicFolderTransaction, PostgreSQL and the
    /// Exchange agent stand-in: made and recorded under the request's resource, changed, and deleted
    /// through the folder's app link resource; the checks a request must pass first.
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
            HostingServer.Sql(@"DELETE FROM ""exchangepublicfolder""; DELETE FROM ""workflowresource""; DELETE FROM ""workflowresourcewftype""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        private async Task<int> Organization(string name)
        {
            return (int)(await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = name, ["ServerRoleId"] = _roleId, ["DefaultDomain"] = name + ".example" }))["OrganizationId"];
        }

        private static Resource Keep(Resource resource)
        {
            ExchangePublicFolderTransaction.ResourceTransaction.AddUpdateResource(resource);
            return resource;
        }

        [Fact]
        public async Task A_public_folder_is_made_recorded_under_its_resource_changed_and_deleted_through_its_app_link()
        {
            int organizationId = await Organization("fabrikam");
            var request = Keep(new Resource { ResourceId = Guid.NewGuid(), OrganizationId = organizationId, Name = "request" });
            var transaction = new ExchangePublicFolderTransaction();

            var added = transaction.AddExchangePublicFolder(new ExchangePublicFolderDto
            {
                OrganizationId = organizationId, PFName = "sales", DisplayName = "Sales Q/A", MailDomainName = "fabrikam.example", ResourceId = request.ResourceId
            });

            Assert.Equal(200, added.StatusId);
            var folder = _exchange.GetPublicFoldersQuota(new ExchangePFSettingPDto { OrganizationName = "fabrikam" }).PublicFolders.Single();
            Assert.Equal(@"\fabrikam\sales", folder.Path);
            Assert.Equal("sales@fabrikam.example", folder.EmailAddress);
            Assert.Equal("Sales _", transaction.GetExchangePublicFolderDetails(added.PublicFolderId).DisplayName);
            var recorded = ExchangePublicFolderTransaction.ResourceTransaction.GetResourceById(request.ResourceId);
            Assert.StartsWith("Exch-PF-", recorded.Name);
            Assert.EndsWith(" - Sales _", recorded.Name);
            Assert.Equal(@"\fabrikam\sales", recorded.ExternalId);
            Assert.Equal("ROOT", ExchangePublicFolderTransaction.ResourceTransaction.GetResourceById(recorded.ParentResourceId).Name);
            Assert.Equal(added.PublicFolderId, transaction.GetAllExchangePublicFolders(new ExchangePublicFolderSearchDto { OrganizationId = organizationId }).PFList.Single().PublicFolderId);

            Assert.True(transaction.UpdatePublicFolderSettings(new ExchangePublicFolderGeneralPropertiesDto { PublicFolderId = added.PublicFolderId, ProhibitSend = 900, WarnAt = 800 }).IsSuccess);
            Assert.Equal(800, transaction.GetPublicFolderSettings(added.PublicFolderId).WarnAt);

            var appLink = Keep(new Resource { ResourceId = Guid.NewGuid(), OrganizationId = organizationId, ParentResourceId = request.ResourceId, ResourceTypeId = (int)ExchangePublicFolderTransaction.ResourceType.ExchangePF, ExternalId = recorded.ExternalId });
            var deleted = transaction.DeletePublicFolder(new ExchangePublicFolderDeleteDto { PublicFolderId = added.PublicFolderId, OrganizationId = organizationId, ResourceId = request.ResourceId });

            Assert.Equal(200, deleted.StatusId);
            Assert.Empty(_exchange.GetPublicFoldersQuota(new ExchangePFSettingPDto { OrganizationName = "fabrikam" }).PublicFolders);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangepublicfolder"""));
            Assert.Equal((int)ExchangePublicFolderTransaction.WFStatus.SubmitDelete, ExchangePublicFolderTransaction.ResourceTransaction.GetResourceById(appLink.ResourceId).StatusId);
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
        }
    }
}
