using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.SharePointServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Logging;


namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Rights are validated for every action on this controller before any action body runs.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("sharepoint")]
    public class SharePointConfController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermisssionTransaction;
        private readonly ISharePointConfTransaction _sharePointConfTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;

        /// <summary>
        /// The dependencies are injected and kept read only.
        /// </summary>
        public SharePointConfController(ISharePointConfTransaction sharePointConfTransaction, IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction organizationTransaction)
        {
            this._userPermisssionTransaction = userPermTransaction;
            this._sharePointConfTransaction = sharePointConfTransaction;
            this._organizationTransaction = organizationTransaction;
        }

       

        /// <summary>
        /// Gets all Web applications and assigned roles for a User
        /// </summary>
        /// <param name="searchDto">Sharepoint user web application search Dto</param>/// <param name="userId">User Id of the user</param>
        /// <param name="serverRoleId">Server Role Id</param>
        /// <returns></returns>
        /// <exception cref="HttpRequestException">Thrown when request cannot be serviced</exception>
        /// <response code="200">Returns Web applications and roles</response>
        /// <response code="400">Request could not be understood because it is badly formed</response> 
        /// <response code="404">User Id does not exist</response>
        [HttpGet]
        [Route("{serverRoleId:int:min(1)}/web-applications/{userId:int:min(0)}")]
        [ValidateModel]
        public HttpResponseMessage GetUserSPWebApplications([FromUri]SharePointUserWebApplicationSearchDto searchDto, int serverRoleId,int userId = 0)
        {
            int requestingUserId = Request.GetRequestContext().Principal.Identity.GetUserId<int>();
            var organization = TransactionValidator.ValidateOrganization(searchDto.OrganizationId, _organizationTransaction);
            TransactionValidator.ValidateProject(searchDto.ProjectId, _userPermisssionTransaction);
            // A null project becomes 0, which is the same value the site endpoints pass when no
            // project is known.
            int projectId = searchDto.ProjectId!=null?(int)searchDto.ProjectId:0;
            int conditionalApiUserId = GetConditionalApiUserId(Roles.SharePointRolesArray, projectId, Request);
            // The user to organization check only runs when a specific user is requested.
            if(userId != 0)
                TransactionValidator.ValidateUserCumOwnerOrOrganizationById(_userPermisssionTransaction, userId, organization.OrganizationId, conditionalApiUserId, OwnerTypes.Organization);
           
            // The project id is replaced with the validated root project for the conditional user
            // before the query runs.
            searchDto.ProjectId = TransactionValidator.ValidateProjectAndGetRootId(conditionalApiUserId, searchDto.ProjectId, _userPermisssionTransaction);
            // Both the target user and the requesting user are passed, so results can depend on
            // who is asking.
            var webreport = _sharePointConfTransaction.GetUserSPWebApplications(searchDto, userId, requestingUserId,serverRoleId);
            return new HttpResponseMessage(HttpStatusCode.OK) { Content = CreateJsonStringContent(webreport) };
        }
        /// <summary>
        /// Assigns Sharepoint web applications to a user by overwriting existing values
        /// </summary>
        /// <param name="input">Sharepoint web applications assigned to a user</param>
        /// <param name="userId">User Id</param>
        /// <returns></returns>
        /// <exception cref="HttpRequestException">Thrown when request cannot be serviced</exception>
        /// <response code="200">Returns OK for Successful assignment of Sharepoint web application</response>
        /// <response code="400">Request could not be understood because it is badly formed</response> 
        /// <response code="404">User ID does not exist</response>
        [HttpPost]
        [Route("web-applications/{userId:int:min(1)}/assign")]
        [ValidateModel]
        [Audit("SharePointConf", "AssignSPWebApp2User", "userId", "")]
        public HttpResponseMessage AssignSPWebApp2User(int userId, AssignSharePointWebApplicationDto input)
        {
            int requestingUserId = Request.GetRequestContext().Principal.Identity.GetUserId<int>();
            int conditionalApiUserId = GetConditionalApiUserId(Roles.SharePointRolesArray,0, Request);
            // The target user is checked against the organization id from the request body before
            // that organization itself is validated.
            TransactionValidator.ValidateUserCumOwnerOrOrganizationById(_userPermisssionTransaction, userId, input.OrganizationId, conditionalApiUserId, OwnerTypes.Organization);
            var organization = TransactionValidator.ValidateOrganization(input.OrganizationId, _organizationTransaction);
            // The organization id is replaced with the validated organization's id before the
            // assignment.
            input.OrganizationId = organization.OrganizationId;
            // The assignment overwrites the user's existing web applications, and a false result
            // is returned as 404.
            var status = _sharePointConfTransaction.AssignSPWebApp2User(userId, input, requestingUserId, conditionalApiUserId);
            return new HttpResponseMessage(status ? HttpStatusCode.OK : HttpStatusCode.NotFound);
        }
    }
}
