using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Repositories;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every action is checked by ValidateRights before it runs; the injected permission
    /// transaction is not used by any action here.
    /// </summary>
    [RoutePrefix("repositories")]
    [ValidateRights]
    public class RepositoriesController : BaseController
    {
        private readonly IRepositoriesTransaction respositoryTransaction;
        private readonly IUserPermissionsTransaction userPermissionTransaction;

        public RepositoriesController(IRepositoriesTransaction repositoriesTransaction, IUserPermissionsTransaction userPermTransaction)
        {
            this.respositoryTransaction = repositoriesTransaction;
            this.userPermissionTransaction = userPermTransaction;
        }

        /// <summary>
        /// Search repositories details.
        /// </summary>
        /// <param name="searchDto">Input search parameters.</param>
        [Route("", Name = "GetAllRepositories")]
        [HttpGet]
        public HttpResponseMessage GetAllRepositories([FromUri] RepositorySearchDto searchDto)
        {
            var response = this.respositoryTransaction.GetAllRepositories(searchDto);
            return this.ApiResponse(HttpStatusCode.OK, "All repository details of given Organization.", response);
        }

        /// <summary>
        /// Get repository details.
        /// </summary>
        [HttpGet]
        [Route("{repositoryId:int:min(1)}", Name = "GetRepositoryDetails")]
        public HttpResponseMessage GetRepositoryDetails(int repositoryId)
        {
            var repDetails = this.respositoryTransaction.GetRepositoryDetails(repositoryId);
            return this.ApiResponse(HttpStatusCode.OK, string.Format("All repository details for Repository: {0}.", repositoryId), repDetails);
        }

        /// <summary>
        /// Add a repository.
        /// </summary>
        /// <param name="input">Input Repository details to add.</param>
        [Route("")]
        [HttpPost]
        [ValidateModel]
        [Audit("Servers", "AddServer", "", "input.SystemName")]
        public HttpResponseMessage AddRepository(RepositoryDto input)
        {
            #region Sanity Testing

            // SystemName must arrive as "server.instance\database"; for "sql01.main\crm" this
            // yields server "sql01", instance "main" and database "crm". A server name that itself
            // contains a dot produces more than two parts and is rejected.
            var serverAndType = input.SystemName.Split('.');
            // The check runs before indexing so that a name without exactly one dot returns a bad
            // request instead of an index exception.
            this.ThrowBadRequestResponseIf(() => serverAndType.Length != 2,"Bad SystemName, format should be 'xxx.xxx'");
            var serverName = serverAndType[0];
            var instanceAndDatabase = serverAndType[1].Split('\\');
            // Exactly one backslash is required after the dot; "sql01.main" alone yields one part
            // and is rejected here.
            this.ThrowBadRequestResponseIf(() => instanceAndDatabase.Length != 2, "Bad SystemName, format should be 'xxx\\xxx'");
            var instanceName = instanceAndDatabase[0];
            var databaseName = instanceAndDatabase[1];
            // SystemName is overwritten with the server part only, so the audit value and anything
            // read later see the split form, not the full input.
            input.SystemName = serverName;
            input.InstanceName = instanceName;
            input.DbName = databaseName;
            #endregion

            var response = this.respositoryTransaction.AddRepository(input);
            return this.ApiResponse(HttpStatusCode.Created, "Sucessfully added repository", response);
        }

        /// <summary>
        /// Delete a repository.
        /// </summary>
        /// <param name="repositoryId">Repository Id to delete.</param>
        [Route("{repositoryId:int:min(1)}")]
        [HttpDelete]
        [Audit("Repositories","DeleteRepository","repositoryId","")]
        public HttpResponseMessage DeleteRepository(int repositoryId)
        {
            // The transaction result is not returned; the client always receives an empty body on
            // success.
            var response = this.respositoryTransaction.DeleteRepository(repositoryId);
            return this.ApiResponse(HttpStatusCode.OK, "Deleted repository sucessfully.", "");
        }
    }
}
