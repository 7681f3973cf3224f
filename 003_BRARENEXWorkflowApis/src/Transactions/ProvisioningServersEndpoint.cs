using BRARENEX.Common.Provisioning.Constants;
using BRARENEX.Common.Provisioning.Dtos.Databases;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The provisioning server's side of one operation on a database instance: it runs the
    /// operation on the databases agent of the server that holds the instance
    /// (DatabaseBasePDto.ServerId) and answers its result as JSON.
    /// </summary>
    public class ProvisioningServersEndpoint
    {
        private readonly IEndpointsTransaction _endpoints;

        public ProvisioningServersEndpoint(IEndpointsTransaction endpoints, ProvisioningUrlTypes urlType)
        {
            _endpoints = endpoints;
            ConnectionDetail = urlType;
        }

        /// <summary>
        /// The operation this endpoint runs.
        /// </summary>
        public ProvisioningUrlTypes ConnectionDetail { get; }

        /// <summary>
        /// Runs the operation on the instance; Status is false when the agent answered nothing.
        /// </summary>
        public ProvisioningResponse StartProvisioningProcess(ProvisioningUrlTypes connectionDetail, DatabaseBasePDto databaseBase)
        {
            object result;
            using (var endpoint = _endpoints.GetDatabasesEndpoint(databaseBase.ServerId))
            {
                switch (connectionDetail)
                {
                    case ProvisioningUrlTypes.ListSystemDatabases:
                        result = endpoint.GetDatabases(databaseBase)?.Databases;
                        break;
                    case ProvisioningUrlTypes.ListSystemDatabaseUsers:
                        result = endpoint.GetUserList(databaseBase)?.Users;
                        break;
                    case ProvisioningUrlTypes.ImportDatabase:
                        // A database the instance holds answers its file's folder (the instance's
                        // data path) and that it is no master database.
                        return endpoint.DatabaseExists(databaseBase).IsSucceed
                            ? new ProvisioningResponse { Status = true, Value = JObject.FromObject(new { filename = databaseBase.DatabasePath, IsMaster = 0 }) }
                            : new ProvisioningResponse { Status = false };
                    default:
                        result = endpoint.GetRootPath(databaseBase);
                        break;
                }
            }
            return new ProvisioningResponse { Status = result != null, Value = result == null ? null : JsonConvert.SerializeObject(result) };
        }
    }

    /// <summary>
    /// What a provisioning server answered: whether the operation ran, and its result as JSON
    /// (text, or an object for an import).
    /// </summary>
    public class ProvisioningResponse
    {
        public bool Status { get; set; }
        public object Value { get; set; }
    }

    public static class ProvisioningServersEndpoints
    {
        /// <summary>
        /// The provisioning server's endpoint of an operation on a database instance.
        /// </summary>
        public static ProvisioningServersEndpoint GetProvisioningServersEndpoint(this IEndpointsTransaction endpoints, ProvisioningUrlTypes urlType)
        {
            return new ProvisioningServersEndpoint(endpoints, urlType);
        }
    }
}
