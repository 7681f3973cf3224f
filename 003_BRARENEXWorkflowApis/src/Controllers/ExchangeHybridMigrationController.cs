using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// All routes share the "office365" prefix, for example "office365/migration-batch/start".
    /// </summary>
    [RoutePrefix("office365")]
    [ValidateRights]
    public class ExchangeHybridMigrationController : BaseController
    {
        private readonly IExchangeHybridMigrationTransaction _exchangeHybridMigrationTransaction;

        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IExgMailboxTransaction _exgMailboxTransaction;

        /// <summary>
        /// Autofac supplies these transaction services, one per constructor parameter.
        /// </summary>
        public ExchangeHybridMigrationController(IExchangeHybridMigrationTransaction exchangeHybridMigrationTransaction, IOrganizationTransaction organizationTransaction, IUserPermissionsTransaction userPermTransaction, IExgMailboxTransaction exgMailboxTransaction)
        {
            _exchangeHybridMigrationTransaction = exchangeHybridMigrationTransaction;
            _organizationTransaction = organizationTransaction;
            _userPermTransaction = userPermTransaction;
            _exgMailboxTransaction = exgMailboxTransaction;
        }

        [ValidateModel]
        [Audit("ExchangeHybridMigration", "CreateMigrationEndpoint", "", "input.EndpointName")]
        [HttpPost]
        [Route("migration-endpoint")]
        public HttpResponseMessage CreateMigrationEndpoint(ExchangeMigrationEndpointDto input)
        {
            return null;
        }

        [ValidateModel]
        [Route("migration-endpoint")]
        [HttpGet]
        public HttpResponseMessage GetAllMigrationEndpoints([FromUri] ExchangeMigrationEndpointSearchDto searchDto)
        {
            return null;
        }

        [ValidateModel]
        [Audit("ExchangeHybridMigration", "CreateMigrationEndpoint", "", "input.EndpointName")]
        [HttpPost]
        [Route("migration-batch")]
        public HttpResponseMessage CreateMigrationBatch(NewMigrationBatchDto input)
        {
            return null;
        }

        /// <summary>
        /// This action has no ValidateModel or Audit attribute, so listing batches is
        /// rights-checked but neither validated nor audited.
        /// </summary>
        [Route("migration-batch")]
        [HttpGet]
        public HttpResponseMessage GetMigrationBatches([FromUri] MigrationBatchOpsDto input)
        {
            return null;
        }

        

        [ValidateModel]
        [Audit("ExchangeHybridMigration", "StartMigrationBatch", "", "input.Name")]
        [HttpPut]
        [Route("migration-batch/start")]
        public HttpResponseMessage StartMigrationBatch(MigrationBatchOpsDto input)
        {
            return null;
        }

    [ValidateModel]
        [Audit("ExchangeHybridMigration", "CompleteMigrationBatch", "", "input.Name")]
        [HttpPut]
        [Route("migration-batch/complete")]
        public HttpResponseMessage CompleteMigrationBatch(MigrationBatchOpsDto input)
        {
            return null;
        }

      
        /// <summary>
        /// The batch name comes from the route, while the audit entry reads input.Name from the
        /// body, so the two values can differ.
        /// </summary>
        [ValidateModel]
        [Audit("ExchangeHybridMigration", "RemoveMigrationBatch", "", "input.Name")]
        [HttpDelete]
        [Route("migration-batch/{batchName}")]
        public HttpResponseMessage RemoveMigrationBatch(string batchName, [FromBody] MigrationBatchOpsDto input)
        {
            
            return null;
        }

      
        /// <summary>
        /// The literal "users" segment and the GET verb keep this route apart from the DELETE on
        /// migration-batch/{batchName}.
        /// </summary>
        [Route("migration-batch/users")]
        [HttpGet]
        public HttpResponseMessage GetMigrationUsers([FromUri] MigrationBatchOpsDto input)
        {
            // Like the batch listing, this read is rights-checked only, with no model validation
            // or audit entry.
            return null;
        }

        /// <summary>
        /// The user name is taken from the route, while the audit entry logs the batch name held in
        /// input.Name.
        /// </summary>
        [ValidateModel]
        [Audit("ExchangeHybridMigration", "RemoveMigrationBatchUser", "", "input.Name")]
        [HttpDelete]
        [Route("migration-batch/users/{userName}")]
        public HttpResponseMessage RemoveMigrationBatchUser(string userName, [FromBody] MigrationBatchUserDeletionDto input)
        {
            return null;
        }

    }
}
