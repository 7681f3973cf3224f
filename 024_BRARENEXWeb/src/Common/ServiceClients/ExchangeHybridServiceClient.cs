using Newtonsoft.Json;
using BRARENEX.Web.Models.ExchangeHybrid;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Web;
using BRARENEX.Web.Models.Virtualization;
using BRARENEX.Web.Models.CloudVirtualization;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Each method forwards one model to a matching ExchangeHybrid route and returns whatever the
    /// backend sends back; no checks are made on this side.
    /// </summary>
    public class ExchangeHybridServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Add an HybridEndpoint
        /// </summary>
        /// <param name="model"></param>
        /// <returns>HybridEndpoint</returns>
        public ExchangeEndpointsModel AddHybridEndpoint(ExchangeEndpointsModel model)
        {
            var result = HTTPPostASync<ExchangeEndpointsModel, ExchangeEndpointsModel>("ExchangeHybrid/AddHybridEndpoint", model);
            return result;
        }

        /// <summary>
        /// Gets all MigrationEndpoints
        /// </summary>
        /// <param name="searchDetail"></param>
        /// <returns>All MigrationEndpoints</returns>
        public ExchangeEndpointListsModel GetAllMigrationEndpoints(EndpointSearchModel searchDetail)
        {
            // Search criteria travel in the body, so filters and paging, if any, come from the
            // model and not the URL.
            var result = HTTPPostASync<EndpointSearchModel, ExchangeEndpointListsModel>("ExchangeHybrid/GetAllMigrationEndpoints", searchDetail);
            return result;
        }

        /// <summary>
        /// Gets All Endpoint Batches
        /// </summary>
        /// <param name="input"></param>
        /// <returns>All Endpoint Batches</returns>
        public MigrationBatchListModel GetAllEndpointBatches(MigrationBatchOpsModel input)
        {
            var result = HTTPPostASync<MigrationBatchOpsModel, MigrationBatchListModel>("ExchangeHybrid/GetAllEndpointBatches", input);
            return result;
        }

        /// <summary>
        /// Add an Hybrid Endpoint Batch
        /// </summary>
        /// <param name="model"></param>
        /// <returns>Hybrid Endpoint Batch</returns>
        public StatusModel AddHybridEndpointBatch(NewMigrationBatchModel model)
        {
            // Adding a batch returns only a status, not the created batch, so callers must list
            // batches again to see it.
            var result = HTTPPostASync<NewMigrationBatchModel, StatusModel>("ExchangeHybrid/AddHybridEndpointBatch", model);
            return result;
        }

        /// <summary>
        /// Starts a Batch
        /// </summary>
        /// <param name="model"></param>
        /// <returns>Batch</returns>
        public StatusModel StartBatch(MigrationBatchOpsModel model)
        {
            // Start, Complete and Delete all take the same MigrationBatchOpsModel; the route alone
            // decides the operation, so the route string must match the intended action.
            var result = HTTPPostASync<MigrationBatchOpsModel, StatusModel>("ExchangeHybrid/StartBatch", model);
            return result;
        }

        /// <summary>
        /// Completes a Batch
        /// </summary>
        /// <param name="model"></param>
        /// <returns>Batch Details</returns>
        public StatusModel CompleteBatch(MigrationBatchOpsModel model)
        {
            var result = HTTPPostASync<MigrationBatchOpsModel, StatusModel>("ExchangeHybrid/CompleteBatch", model);
            return result;
        }

        /// <summary>
        /// Deletes a Batch
        /// </summary>
        /// <param name="model"></param>
        /// <returns>Statue</returns>
        public StatusModel DeleteBatch(MigrationBatchOpsModel model)
        {
            // Deletion uses the same model as the start and complete calls, so a wrong route here
            // would act on the same batch with a different operation.
            var result = HTTPPostASync<MigrationBatchOpsModel, StatusModel>("ExchangeHybrid/DeleteBatch", model);
            return result;
        }

        /// <summary>
        /// Gets Migration Users
        /// </summary>
        /// <param name="input"></param>
        /// <returns>MigrationUsers</returns>
        public MigrationUserListModel GetMigrationUsers(MigrationBatchOpsModel input)
        {
            // Users are looked up with the batch operations model, so the batch identity it
            // carries selects whose users are returned.
            var result = HTTPPostASync<MigrationBatchOpsModel, MigrationUserListModel>("ExchangeHybrid/GetMigrationUsers", input);
            return result;
        }

        /// <summary>
        /// Removes a Batch User
        /// </summary>
        /// <param name="model"></param>
        /// <returns>Removed Batch User</returns>
        public StatusModel RemoveBatchUser(MigrationBatchUserDeletionModel model)
        {
            // Removal uses its own deletion model rather than the batch operations model, so both
            // batch and user must be identified in it.
            var result = HTTPPostASync<MigrationBatchUserDeletionModel, StatusModel>("ExchangeHybrid/RemoveBatchUser", model);
            return result;
        }
    }
}
