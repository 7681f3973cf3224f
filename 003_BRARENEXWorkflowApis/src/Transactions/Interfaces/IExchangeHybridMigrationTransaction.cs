/*
 * Declares the hybrid mailbox migration steps to Office 365: endpoint creation, batch creation,
 * start, completion and removal, and listing of batches, users and endpoints. Apart from the
 * endpoint list, every call takes a serverRoleId and a tenantId, and batches are named by string.
 */
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExchangeHybridMigrationTransaction
    {
        ExchangeMigrationEndpointDto CreateMigrationEndpoint(ExchangeMigrationEndpointDto emepDto, int serverRoleId, string tenantId);
        StatusDto CreateMigrationBatch(NewMigrationBatchDto mbDto, int serverRoleId, string tenantId);
        StatusDto StartMigrationBatch(string batchName, int serverRoleId, string tenantId);
        /// <summary>
        /// Completion alone also takes two API user ids and the on-premises organization id.
        /// </summary>
        StatusDto CompleteMigrationBatch(int conditionalApiUserId, int apiUserId, string batchName, int serverRoleId, string tenantId, int onPremisesOrgId);
        StatusDto RemoveMigrationBatch(string batchName, int serverRoleId, string tenantId);
        MigrationBatchListDto GetMigrationBatches(string endpointName, int serverRoleId, string tenantId);
        MigrationUserListDto GetMigrationUsers(string batchName, int serverRoleId, string tenantId);
        /// <summary>
        /// Searches through a DTO alone, with no server role or tenant arguments.
        /// </summary>
        ExchangeMigrationEndpointListsDto ExchangeMigrationEndpointList(ExchangeMigrationEndpointSearchDto searchDetails);
        StatusDto RemoveMigrationUser(string migrationUserName, int serverRoleId, string tenantId);
    }
}
