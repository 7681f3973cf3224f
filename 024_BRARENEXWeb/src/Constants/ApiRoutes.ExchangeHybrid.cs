using System.Net.Http;

namespace BRARENEX.Web.Constants
{
    public static partial class ApiRoutes
    {
        /// <summary>
        /// Exchange hybrid migration (ExchangeHybridMigrationController, prefix "office365"): migration endpoints and
        /// the batches of an Office 365 organization (O365OrganizationId of the input); a batch by its Name.
        /// </summary>
        public static class ExchangeHybrid
        {
            public static readonly ApiRoute AddHybridEndpoint = new ApiRoute(HttpMethod.Post, "office365/migration-endpoint");
            public static readonly ApiRoute GetAllMigrationEndpoints = new ApiRoute(HttpMethod.Get, "office365/migration-endpoint");
            public static readonly ApiRoute GetAllEndpointBatches = new ApiRoute(HttpMethod.Get, "office365/migration-batch");
            public static readonly ApiRoute AddHybridEndpointBatch = new ApiRoute(HttpMethod.Post, "office365/migration-batch");
            public static readonly ApiRoute StartBatch = new ApiRoute(HttpMethod.Put, "office365/migration-batch/start");
            public static readonly ApiRoute CompleteBatch = new ApiRoute(HttpMethod.Put, "office365/migration-batch/complete");
            public static readonly ApiRoute GetMigrationUsers = new ApiRoute(HttpMethod.Get, "office365/migration-batch/users");

            public static string DeleteBatch(string batchName)
            {
                return "office365/migration-batch/" + System.Uri.EscapeDataString(batchName ?? string.Empty);
            }

            public static string RemoveBatchUser(string userName)
            {
                return "office365/migration-batch/users/" + System.Uri.EscapeDataString(userName ?? string.Empty);
            }
        }
    }
}
