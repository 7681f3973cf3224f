/*
 * A Web API controller for repository search, detail lookup, add and delete. Each action hands its
 * input unchanged to the injected repositories transaction and wraps the result in an ApiResponse
 * with a fixed status and message. The class-level ValidateRights filter applies to every action.
 * AddRepository also runs model validation, and both add and delete carry Audit filters.
 */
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
    /// Every route sits under repositories. The int:min(1) constraints below mean an id of 0 or
    /// less matches no route, so such a request never reaches GetRepositoryDetails or
    /// DeleteRepository.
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
            // The search criteria come from the query string and are passed on as they are. The
            // result goes back with 200 whether or not anything matched.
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
        [Audit("Repositories", "AddRepository", "", "input.RepositoryName")]
        public HttpResponseMessage AddRepository(RepositoryDto input)
        {
            // Adds go through the transaction's shared add-or-update call. The action answers 201
            // Created with whatever that call returns, since it reads no status from it.
            var response = this.respositoryTransaction.AddUpdateRepository(input);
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
            // Besides the route id, the delete passes ApiUserId, which comes from BaseController.
            var response = this.respositoryTransaction.DeleteRepository(repositoryId, ApiUserId);
            return this.ApiResponse(HttpStatusCode.OK, "Deleted repository sucessfully.", response);
        }
    }
}
