using Newtonsoft.Json;
using BRARENEX.Web.Constants;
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
    /// Each method forwards one model to a matching ExchangeHybrid route (ApiRoutes.ExchangeHybrid)
    /// and returns what the backend sends back, a success by its HTTP status; no checks are made on
    /// this side.
    /// </summary>
    public class ExchangeHybridServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The back end's answer; a success when its HTTP status is one and it names no error (the answer's body
        /// carries no success flag).
        /// </summary>
        private T Answer<T>(HttpResponseMessage response) where T : StatusModel, new()
        {
            var result = GetResultModel<T>(response) ?? new T();
            result.IsSuccess = response.IsSuccessStatusCode && string.IsNullOrEmpty(result.ErrorCode);
            return result;
        }

        private static StatusModel Answer(ServiceResponse<StatusModel> response)
        {
            var result = response.GenericResult ?? new StatusModel();
            result.IsSuccess = (int)response.StatusCode < 300 && string.IsNullOrEmpty(result.ErrorCode);
            return result;
        }
        /// <summary>
        /// Add an HybridEndpoint
        /// </summary>
        /// <param name="model"></param>
        /// <returns>HybridEndpoint</returns>
        public ExchangeEndpointsModel AddHybridEndpoint(ExchangeEndpointsModel model)
        {
            var result = Answer<ExchangeEndpointsModel>(GetResponse(ApiRoutes.ExchangeHybrid.AddHybridEndpoint, model));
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
            var result = Answer<ExchangeEndpointListsModel>(GetResponse(ApiRoutes.ExchangeHybrid.GetAllMigrationEndpoints, searchDetail));
            return result;
        }

        /// <summary>
        /// Gets All Endpoint Batches
        /// </summary>
        /// <param name="input"></param>
        /// <returns>All Endpoint Batches</returns>
        public MigrationBatchListModel GetAllEndpointBatches(MigrationBatchOpsModel input)
        {
            var result = Answer<MigrationBatchListModel>(GetResponse(ApiRoutes.ExchangeHybrid.GetAllEndpointBatches, input));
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
            var result = Answer<StatusModel>(GetResponse(ApiRoutes.ExchangeHybrid.AddHybridEndpointBatch, model));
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
            var result = Answer<StatusModel>(GetResponse(ApiRoutes.ExchangeHybrid.StartBatch, model));
            return result;
        }

        /// <summary>
        /// Completes a Batch
        /// </summary>
        /// <param name="model"></param>
        /// <returns>Batch Details</returns>
        public StatusModel CompleteBatch(MigrationBatchOpsModel model)
        {
            var result = Answer<StatusModel>(GetResponse(ApiRoutes.ExchangeHybrid.CompleteBatch, model));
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
            var result = Answer(DeleteResponse<StatusModel>(ApiRoutes.ExchangeHybrid.DeleteBatch(model.Name), model));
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
            var result = Answer<MigrationUserListModel>(GetResponse(ApiRoutes.ExchangeHybrid.GetMigrationUsers, input));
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
            var result = Answer(DeleteResponse<StatusModel>(ApiRoutes.ExchangeHybrid.RemoveBatchUser(model.UserName), model));
            return result;
        }
    }
}
