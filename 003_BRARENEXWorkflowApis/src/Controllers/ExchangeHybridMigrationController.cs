/*
 * Routes Exchange hybrid migration requests for endpoints, batches and batch users under the
 * office365 prefix to the migration transaction. Each action that works on a tenant first resolves
 * the Office 365 organization id through the organization transaction. It then passes that
 * organization's server role id and MSOL id to the migration call. Writes go through
 * TryCatchRequestWithApplyContext and reads through TryCatchGetResponseMessage, and each helper
 * receives the transaction call as a lambda. The organization lookup therefore runs before, and
 * outside, that wrapper. The read and delete actions replace a missing request object with an
 * empty DTO.
 */
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("office365")]
    [ValidateRights]
    public class ExchangeHybridMigrationController : BaseController
    {
        private readonly IExchangeHybridMigrationTransaction _exchangeHybridMigrationTransaction;

        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IExgMailboxTransaction _exgMailboxTransaction;

        public ExchangeHybridMigrationController(IExchangeHybridMigrationTransaction exchangeHybridMigrationTransaction, IOrganizationTransaction organizationTransaction, IUserPermissionsTransaction userPermTransaction, IExgMailboxTransaction exgMailboxTransaction)
        {
            _exchangeHybridMigrationTransaction = exchangeHybridMigrationTransaction;
            _organizationTransaction = organizationTransaction;
            _userPermTransaction = userPermTransaction;
            _exgMailboxTransaction = exgMailboxTransaction;
        }

        /// <summary>
        /// The Office 365 organization (its role and tenant id); an unknown one has neither, so the call is refused.
        /// </summary>
        private OrganizationDto Tenant(int o365OrganizationId)
        {
            // A null lookup result becomes an empty DTO, so callers read ServerRoleId and
            // OrganizationMSOLId without a null check and get those properties' default values for
            // an unknown id.
            return _organizationTransaction.GetOrganizationDetails(o365OrganizationId) ?? new OrganizationDto();
        }

        [ValidateModel]
        [Audit("ExchangeHybridMigration", "CreateMigrationEndpoint", "", "input.EndpointName")]
        [HttpPost]
        [Route("migration-endpoint")]
        public HttpResponseMessage CreateMigrationEndpoint(ExchangeMigrationEndpointDto input)
        {
            var tenant = Tenant(input.O365OrganizationId);
            // AddedBy and OwnerId are set from the calling user and the organization's owner
            // before the transaction runs, overwriting any values sent in the body.
            input.AddedBy = ApiUserId;
            input.OwnerId = _organizationTransaction.GetOrganizationOwnerId(input.O365OrganizationId);
            return TryCatchRequestWithApplyContext(() => _exchangeHybridMigrationTransaction.CreateMigrationEndpoint(input, tenant.ServerRoleId, tenant.OrganizationMSOLId));
        }

        [ValidateModel]
        [Route("migration-endpoint")]
        [HttpGet]
        public HttpResponseMessage GetAllMigrationEndpoints([FromUri] ExchangeMigrationEndpointSearchDto searchDto)
        {
            // A null searchDto is replaced with an empty one, so the transaction always receives a
            // search object.
            return TryCatchGetResponseMessage(() => _exchangeHybridMigrationTransaction.ExchangeMigrationEndpointList(searchDto ?? new ExchangeMigrationEndpointSearchDto()));
        }

        [ValidateModel]
        [Audit("ExchangeHybridMigration", "CreateMigrationEndpoint", "", "input.EndpointName")]
        [HttpPost]
        [Route("migration-batch")]
        public HttpResponseMessage CreateMigrationBatch(NewMigrationBatchDto input)
        {
            var tenant = Tenant(input.O365OrganizationId);
            // Unlike endpoint creation, the batch DTO is passed on unchanged; no user or owner
            // fields are filled in here.
            return TryCatchRequestWithApplyContext(() => _exchangeHybridMigrationTransaction.CreateMigrationBatch(input, tenant.ServerRoleId, tenant.OrganizationMSOLId));
        }

        [Route("migration-batch")]
        [HttpGet]
        public HttpResponseMessage GetMigrationBatches([FromUri] MigrationBatchOpsDto input)
        {
            // The name asked with is the source endpoint's; its batches are listed.
            input = input ?? new MigrationBatchOpsDto();
            var tenant = Tenant(input.O365OrganizationId);
            // Only the name and the resolved tenant reach the transaction; the DTO's other fields
            // are not used by this action.
            return TryCatchGetResponseMessage(() => _exchangeHybridMigrationTransaction.GetMigrationBatches(input.Name, tenant.ServerRoleId, tenant.OrganizationMSOLId));
        }

        

        [ValidateModel]
        [Audit("ExchangeHybridMigration", "StartMigrationBatch", "", "input.Name")]
        [HttpPut]
        [Route("migration-batch/start")]
        public HttpResponseMessage StartMigrationBatch(MigrationBatchOpsDto input)
        {
            var tenant = Tenant(input.O365OrganizationId);
            // Starting and completing a batch both identify it by input.Name and use the tenant
            // resolved from O365OrganizationId.
            return TryCatchRequestWithApplyContext(() => _exchangeHybridMigrationTransaction.StartMigrationBatch(input.Name, tenant.ServerRoleId, tenant.OrganizationMSOLId));
        }

    [ValidateModel]
        [Audit("ExchangeHybridMigration", "CompleteMigrationBatch", "", "input.Name")]
        [HttpPut]
        [Route("migration-batch/complete")]
        public HttpResponseMessage CompleteMigrationBatch(MigrationBatchOpsDto input)
        {
            var tenant = Tenant(input.O365OrganizationId);
            // Both ConditionalApiUserId and ApiUserId are passed, together with
            // input.OrganizationId, which is a separate value from the O365OrganizationId used for
            // the tenant lookup.
            return TryCatchRequestWithApplyContext(() => _exchangeHybridMigrationTransaction.CompleteMigrationBatch(ConditionalApiUserId, ApiUserId, input.Name, tenant.ServerRoleId, tenant.OrganizationMSOLId, input.OrganizationId));
        }

      
        [ValidateModel]
        [Audit("ExchangeHybridMigration", "RemoveMigrationBatch", "", "input.Name")]
        [HttpDelete]
        [Route("migration-batch/{batchName}")]
        public HttpResponseMessage RemoveMigrationBatch(string batchName, [FromBody] MigrationBatchOpsDto input)
        {
            
            // The batch name comes from the route, and the body only supplies the Office 365
            // organization id; a missing body makes the lookup use that id's default value.
            var tenant = Tenant((input ?? new MigrationBatchOpsDto()).O365OrganizationId);
            return TryCatchRequestWithApplyContext(() => _exchangeHybridMigrationTransaction.RemoveMigrationBatch(batchName, tenant.ServerRoleId, tenant.OrganizationMSOLId));
        }

      
        [Route("migration-batch/users")]
        [HttpGet]
        public HttpResponseMessage GetMigrationUsers([FromUri] MigrationBatchOpsDto input)
        {
            // The defaulting matches the batch listing, and input.Name is forwarded as-is to
            // select the users returned.
            input = input ?? new MigrationBatchOpsDto();
            var tenant = Tenant(input.O365OrganizationId);
            return TryCatchGetResponseMessage(() => _exchangeHybridMigrationTransaction.GetMigrationUsers(input.Name, tenant.ServerRoleId, tenant.OrganizationMSOLId));
        }

        [ValidateModel]
        [Audit("ExchangeHybridMigration", "RemoveMigrationBatchUser", "", "input.Name")]
        [HttpDelete]
        [Route("migration-batch/users/{userName}")]
        public HttpResponseMessage RemoveMigrationBatchUser(string userName, [FromBody] MigrationBatchUserDeletionDto input)
        {
            // The user to remove comes from the route segment, not the body; the body is read only
            // for the Office 365 organization id.
            var tenant = Tenant((input ?? new MigrationBatchUserDeletionDto()).O365OrganizationId);
            return TryCatchRequestWithApplyContext(() => _exchangeHybridMigrationTransaction.RemoveMigrationUser(userName, tenant.ServerRoleId, tenant.OrganizationMSOLId));
        }

    }
}
