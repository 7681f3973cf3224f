using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Logging;


namespace BRARENEX.Workflow.Apis.Controllers
{
     /// <summary>
     /// Every action is gated by the rights filter before any of the ownership checks below run.
     /// </summary>
     [ValidateRights]
    [RoutePrefix("sharepoint/sites")]
    public class SharePointSiteController : BaseController
    {
        /// <summary>
        /// The field name is spelled with three s characters and is used as it stands throughout.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermisssionTransaction;
        private readonly ISharePointSiteTransaction _sharePointSiteTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IServersTransaction _serverTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;
        /// <summary>
        /// All dependencies arrive through the constructor and are never reassigned afterwards.
        /// </summary>
        public SharePointSiteController(ISharePointSiteTransaction sharePointSiteTransaction, IUserPermissionsTransaction userPermTransaction,IOrganizationTransaction organizationTransaction,IServerResourcesReportTransaction serverResourceTransaction,IServersTransaction serversTransaction)
        {
            this._userPermisssionTransaction = userPermTransaction;
            this._sharePointSiteTransaction = sharePointSiteTransaction;
            this._organizationTransaction = organizationTransaction;
            this._serverResourceTransaction = serverResourceTransaction;
            this._serverTransaction = serversTransaction;
        }

        /// <summary>
        /// Add a new Sharepoint site
        /// </summary>
        /// <param name="input">create Sharepoint site object</param>
        /// <returns></returns>
        /// <exception cref="HttpRequestException">Thrown when request cannot be serviced</exception>
        /// <response code="201">Returns an Sharepoint site object</response>
        /// <response code="400">Request could not be understood because it is badly formed</response>
        /// <response code="500">Internal Server Error</response>
        
        [Audit("SharePointSite", "AddSharePointSite", "", "input.SPHostHeader")]
        [ValidateModel]
        [HttpPost]
        [Route("")]
        public HttpResponseMessage AddSharePointSite(SharePointSiteDto input)
        {
             int userId = Request.GetRequestContext().Principal.Identity.GetUserId<int>();
             // The project id is passed as 0 here because the target project is not known until
             // the organization and resource have been validated.
             int conditionalApiUserId = GetConditionalApiUserId(Roles.SharePointRolesArray,0, Request);
             var organization = TransactionValidator.ValidateOrganization(input.OrganizationId,_organizationTransaction);
             // Only a sub site keeps a parent; for any other config type the parent id is dropped
             // so that later lookups and the stored record cannot point at a stale parent.
             int? parentId = input.SPConfigTypeId == SharePointConfigTypes.SUB_SITE ? input.SPParentId : null;
             // A sub site is authorised against its parent site as a SharePoint site owner, while
             // a top level site is authorised against the organization itself. When parentId is
             // null, Convert.ToInt32 returns 0, but that branch is only taken for sub sites.
             TransactionValidator.ValidateUserCumOwnerOrOrganizationById(_serverResourceTransaction, userId, input.SPConfigTypeId == SharePointConfigTypes.SUB_SITE ? Convert.ToInt32(parentId) : input.OrganizationId, conditionalApiUserId, input.SPConfigTypeId == SharePointConfigTypes.SUB_SITE ? OwnerTypes.SharePointSite : OwnerTypes.Organization);
             // The last argument is true for every config type except sub sites, so a null
             // parentId is passed only when the caller is not creating a sub site.
             var serverResourceReport = TransactionValidator.ValidateResourceById(_serverResourceTransaction, parentId, !(SharePointConfigTypes.SUB_SITE == input.SPConfigTypeId));
             // This chain assumes the report holds a SHAREPOINT role with a resource on the
             // report's own server. If either FirstOrDefault finds nothing, the next member access
             // throws NullReferenceException instead of returning a 4xx response.
             var serverResource = serverResourceReport.Roles.Where(r => r.ServerRoleId == ServerRoles.SHAREPOINT).FirstOrDefault().ServerResources.Where(r => r.ServerId == serverResourceReport.ServerId).FirstOrDefault();
             // The DTO is overwritten with validated, server side values (organization, project,
             // server) so that client supplied ids are not persisted.
             input.OrganizationId = organization.OrganizationId;
             input.ProjectId = serverResourceReport.ProjectId;
             input.ServerId = Convert.ToInt32(serverResourceReport.ServerId);
             // This repeats the parent rule from the earlier check so that the stored record never
             // carries a parent for a non sub site.
             input.SPParentId = input.SPConfigTypeId == SharePointConfigTypes.SUB_SITE ? input.SPParentId : null;
             string newSiteUrl = input.GetNewSiteUrl();
             // The duplicate check is scoped by organization, project and the server's parent
             // together with the computed URL, so it must run after the URL has been built.
             TransactionValidator.ValidateSpHostAlreadyExists(organization.OrganizationId, serverResourceReport.ProjectId, serverResource.ServersList.ParentId, newSiteUrl, _serverResourceTransaction, input.SPConfigTypeId);
             var sharepointSiteDto = _sharePointSiteTransaction.AddSharePointSite(input, userId, newSiteUrl);
             return new HttpResponseMessage(HttpStatusCode.Created);
            
            
        }

        /// <summary>
        /// Gets sharepoint site details
        /// </summary>
        /// <param name="sharePointSiteId">SharePoint Configuration Id</param>
        /// <returns></returns>
        /// <exception cref="HttpRequestException">Thrown when request cannot be serviced</exception>
        /// <response code="200">Returns sharepoint site details</response>
        /// <response code="400">Request could not be understood because it is badly formed</response> 
        /// <response code="404">SharePoint site does not exist</response> 
        [Route("{sharePointSiteId:int:min(1)}", Name = "GetSharePointSiteDetails")]
        [HttpGet]
        public HttpResponseMessage GetSharePointSiteDetails(int sharePointSiteId)
        {
             int userId = Request.GetRequestContext().Principal.Identity.GetUserId<int>();
             int conditionalApiUserId = GetConditionalApiUserId(Roles.SharePointRolesArray,0, Request);
             // Ownership is checked before the site is loaded, so a caller without rights is
             // rejected before the site's existence is revealed.
             TransactionValidator.ValidateUserCumOwnerOrOrganizationById(_serverResourceTransaction, userId, sharePointSiteId, conditionalApiUserId, OwnerTypes.SharePointSite);
             var sharepointSiteDto = TransactionValidator.ValidateSharePointSite(sharePointSiteId, _sharePointSiteTransaction);
             return new HttpResponseMessage(HttpStatusCode.OK) { Content = CreateJsonStringContent(sharepointSiteDto) };
        }

        /// <summary>
        /// Gets all sharepoint site  assigned to user
        /// </summary>
        /// <param name="searchDto">SharePointSite Search Dto</param>
        /// <returns></returns>
        /// <exception cref="HttpRequestException">Thrown when request cannot be serviced</exception>
        /// <response code="200">Returns sharepoint site details</response>
        /// <response code="400">Request could not be understood because it is badly formed</response>
        [ValidateModel]
        [Route("")]
        [HttpGet]
        public HttpResponseMessage GetAllSharePointSites([FromUri]SharePointSiteSearchDto searchDto)
        {
             int userId = Request.GetRequestContext().Principal.Identity.GetUserId<int>();
             // A listing has no route id, so the project comes from the caller's own permissions
             // and is used to scope both the conditional user and the search.
             var projectId = _userPermisssionTransaction.GetProjectId(userId);
             searchDto.ConditionalApiUserId = GetConditionalApiUserId(Roles.SharePointRolesArray, projectId, Request);
             // The validator returns the search object it checked, and that returned instance
             // replaces the one bound from the URI.
             searchDto = TransactionValidator.ValidateSharePointSiteSearch(searchDto, projectId);
             var sharepointSiteDto = _sharePointSiteTransaction.GetAllSharePointSites(searchDto);
             return new HttpResponseMessage(HttpStatusCode.OK) { Content = CreateJsonStringContent(sharepointSiteDto) };
            
        }

        /// <summary>
        /// Gets all sharepoint sub-sites assigned to a site
        /// </summary>
        /// <param name="sharePointSiteId">sharePointSiteId of the sharepoint site</param>
        /// <param name="searchDto">SharePointSite Search Dto</param>
        /// <returns></returns>
        /// <exception cref="HttpRequestException">Thrown when request cannot be serviced</exception>
        /// <response code="200">Returns sharepoint sub-site details</response>
        /// <response code="400">Request could not be understood because it is badly formed</response>
        /// <response code="404">SharePoint sub-site does not exist</response> 
        [ValidateModel]
        [Route("{sharePointSiteId:int:min(1)}/subsites")]
        [HttpGet]
        public HttpResponseMessage GetAllSharePointSubSites([FromUri]SharePointSiteSearchDto searchDto, int sharePointSiteId)
        {  
             int userId = Request.GetRequestContext().Principal.Identity.GetUserId<int>();
             int conditionalApiUserId = GetConditionalApiUserId(Roles.SharePointRolesArray, 0, Request);
             // The true flag is also passed when adding or deleting a sub site, which presumably
             // selects a different validation mode for the id.
             var sharePointSite = TransactionValidator.ValidateSharePointSite(sharePointSiteId, _sharePointSiteTransaction, true);
             searchDto = TransactionValidator.ValidateSharePointSiteSearch(searchDto, sharePointSite.ProjectId, sharePointSiteId);
             // This is set after validation because the validator returns a new search object,
             // which would otherwise lose this value.
             searchDto.ConditionalApiUserId = conditionalApiUserId;
             TransactionValidator.ValidateUserCumOwnerOrOrganizationById(_serverResourceTransaction, userId, sharePointSiteId, conditionalApiUserId, OwnerTypes.SharePointSite);
             var sharepointSiteDto = _sharePointSiteTransaction.GetAllSharePointSites(searchDto);
             return new HttpResponseMessage(HttpStatusCode.OK) { Content = CreateJsonStringContent(sharepointSiteDto) };

        }

        /// <summary>
        /// Add a new SharePoint Site
        /// </summary>
        /// <param name="input">create SharePoint Site</param>
        /// <returns></returns>
        /// <exception cref="HttpRequestException">Thrown when request cannot be serviced</exception>
        /// <response code="201">Returns an Sharepoint site object</response>
        /// <response code="400">Request could not be understood because it is badly formed</response>
        /// <response code="404">Parent site does not exist</response>
        /// <response code="500">Internal Server Error</response>
        
        [Audit("SharePointSite", "AddSharePointSite", "", "input.SPHostHeader")]
        [ValidateModel]
        [Route("{sharePointSiteId:int:min(1)}/subsites")]
        [HttpPost]
        public HttpResponseMessage AddSharePointSubSite(SharePointSubSiteDto input, int sharePointSiteId)
        {
             int userId = Request.GetRequestContext().Principal.Identity.GetUserId<int>();
             int conditionalApiUserId = GetConditionalApiUserId(Roles.SharePointRolesArray, 0, Request);
             // The parent site is loaded first because its project id and URL are needed to build
             // the sub site.
             var spSite = TransactionValidator.ValidateSharePointSite(sharePointSiteId, _sharePointSiteTransaction,true);
             TransactionValidator.ValidateUserCumOwnerOrOrganizationById(_serverResourceTransaction, userId, sharePointSiteId, conditionalApiUserId, OwnerTypes.SharePointSite);
             var organization = TransactionValidator.ValidateOrganization(input.OrganizationId, _organizationTransaction);
             // The resource report is looked up by the parent site id, so the sub site inherits
             // the parent's server.
             var serverResourceReport = TransactionValidator.ValidateResourceById(_serverResourceTransaction, sharePointSiteId, false);
             // This relies on the same assumption as in AddSharePointSite: the SHAREPOINT role and
             // a matching server resource must exist, or a NullReferenceException is thrown.
             var serverResource = serverResourceReport.Roles.Where(r => r.ServerRoleId == ServerRoles.SHAREPOINT).FirstOrDefault().ServerResources.Where(r => r.ServerId == serverResourceReport.ServerId).FirstOrDefault();
             input.OrganizationId = organization.OrganizationId;
             input.ProjectId = spSite.ProjectId;
             input.ServerId = Convert.ToInt32(serverResourceReport.ServerId);
             // The parent and config type are forced from the route, so a body value cannot attach
             // the sub site elsewhere or change its kind.
             input.SPParentId = sharePointSiteId;
             input.SPConfigTypeId = SharePointConfigTypes.SUB_SITE;
             // The new URL is derived from the parent site's URL.
             string newSiteUrl = input.GetNewSiteUrl(spSite.SPSiteUrl);
             // Unlike AddSharePointSite, no config type is passed here.
             TransactionValidator.ValidateSpHostAlreadyExists(organization.OrganizationId, spSite.ProjectId, serverResource.ServersList.ParentId, newSiteUrl, _serverResourceTransaction);
             var sharepointSiteDto = _sharePointSiteTransaction.AddSharePointSite(input, userId, newSiteUrl);
             return new HttpResponseMessage(HttpStatusCode.Created);

        }

        /// <summary>
        /// Gets SharePoint roles and corresponding applications assigned to a Sharepoint Site
        /// </summary>
        /// <param name="sharePointSiteId">SharePoint site Id of the applications</param>
        /// <returns></returns>
        /// <exception cref="HttpRequestException">Thrown when request cannot be serviced</exception>
        /// <response code="200">Returns Sharepoint applications</response>
        /// <response code="400">Request could not be understood because it is badly formed</response> 
        /// <response code="404">SharePoint site Id does not exist</response> 
        [HttpGet]
        [Route("{sharePointSiteId:int:min(1)}/roles")]
        [ValidateModel]
        public HttpResponseMessage GetAllSharePointSiteRoles(int sharePointSiteId)
        {
             int userId = Request.GetRequestContext().Principal.Identity.GetUserId<int>();
             int conditionalApiUserId = GetConditionalApiUserId(Roles.SharePointRolesArray, 0, Request);
             var roleReport = TransactionValidator.ValidateResourceById(_serverResourceTransaction, sharePointSiteId, false);
             TransactionValidator.ValidateUserCumOwnerOrOrganizationById(_serverResourceTransaction, userId, sharePointSiteId, conditionalApiUserId, OwnerTypes.SharePointSite);
             // Entries of sub site type are filtered out, so only roles that are not sub sites are
             // returned.
             var roles = roleReport.Roles.Where(role => SharePointConfigTypes.SUB_SITE != role.SPSiteType).ToList();
             return new HttpResponseMessage(HttpStatusCode.OK) { Content = CreateJsonStringContent(roles) };
        }

        /// <summary>
        /// Deletes a Sharepoint Site
        /// </summary>
        /// <param name="sharePointSiteId">SharePoint Configuration Id</param>
        /// <returns>OK</returns>
        /// <exception cref="HttpRequestException">Thrown when request cannot be serviced</exception>
        /// <response code="200">Deletes the ServerResource and returns OK</response>
        /// <response code="400">Request could not be understood because it is badly formed</response>
        /// <response code="404">SharePoint site with the given id does not exist</response> 
        [HttpDelete]
        [Route("{sharePointSiteId:int:min(1)}", Name = "DeleteSharePointSite")]
        public HttpResponseMessage DeleteSharePointSite(int sharePointSiteId)
        {
             int userId = Request.GetRequestContext().Principal.Identity.GetUserId<int>();
             int conditionalApiUserId = GetConditionalApiUserId(Roles.SharePointRolesArray, 0, Request);
             TransactionValidator.ValidateUserCumOwnerOrOrganizationById(_serverResourceTransaction, userId, sharePointSiteId, conditionalApiUserId, OwnerTypes.SharePointSite);
             // Existence is validated after authorisation, and the transaction's own boolean
             // result still decides between 200 and 404.
             TransactionValidator.ValidateSharePointSite(sharePointSiteId, _sharePointSiteTransaction);
             var status = _sharePointSiteTransaction.DeleteSharePointSite(sharePointSiteId);
             // A false result from the delete becomes 404 rather than an error status.
             return new HttpResponseMessage(status ? HttpStatusCode.OK : HttpStatusCode.NotFound);
        }

        /// <summary>
        /// Deletes a sharepoint Sub Site
        /// </summary>
        /// <param name="sharePointSubSiteId">SharePoint Configuration Id</param>
        /// <returns>OK</returns>
        /// <exception cref="HttpRequestException">Thrown when request cannot be serviced</exception>
        /// <response code="200">Deletes the SharePoint Site and returns OK</response>
        /// <response code="400">Request could not be understood because it is badly formed</response>
        /// <response code="404">SharePoint Site with the given id does not exist</response> 
        [HttpDelete]
        [Route("{sharePointSubSiteId:int:min(1)}/subsites", Name = "DeleteSharePointSubSite")]
        public HttpResponseMessage DeleteSharePointSubSite(int sharePointSubSiteId)
        {
             int userId = Request.GetRequestContext().Principal.Identity.GetUserId<int>();
             int conditionalApiUserId = GetConditionalApiUserId(Roles.SharePointRolesArray, 0, Request);
             // Unlike the site delete, existence is checked before ownership here.
             TransactionValidator.ValidateSharePointSite(sharePointSubSiteId, _sharePointSiteTransaction, true);
             TransactionValidator.ValidateUserCumOwnerOrOrganizationById(_serverResourceTransaction, userId, sharePointSubSiteId, conditionalApiUserId, OwnerTypes.SharePointSite);
             var status = _sharePointSiteTransaction.DeleteSharePointSubSite(sharePointSubSiteId);
             return new HttpResponseMessage(status ? HttpStatusCode.OK : HttpStatusCode.NotFound);
        }

        /// <summary>
        /// Get Sharepoint Site Stats
        /// </summary>
        /// <param name="sharePointSiteId">SharePoint Site Id</param>
        /// <returns>OK</returns>
        /// <exception cref="HttpRequestException">Thrown when request cannot be serviced</exception>
        /// <response code="200">Sharepoint Site Stats</response>
        /// <response code="400">Request could not be understood because it is badly formed</response>
        /// <response code="404">SharePoint Site Id doesn't exist</response> 
        [HttpGet]
        [ValidateModel]
        [Route("{sharePointSiteId:int:min(1)}/stats")]
        public HttpResponseMessage GetSharePointSiteStats(int sharePointSiteId)
        {
             int userId = Request.GetRequestContext().Principal.Identity.GetUserId<int>();
             int conditionalApiUserId = GetConditionalApiUserId(Roles.SharePointRolesArray,0, Request);
             TransactionValidator.ValidateUserCumOwnerOrOrganizationById(_serverResourceTransaction, userId, sharePointSiteId, conditionalApiUserId, OwnerTypes.SharePointSite);
             // The stats endpoint returns the same validated site DTO as the details endpoint.
             var sharepointSiteDto = TransactionValidator.ValidateSharePointSite(sharePointSiteId, _sharePointSiteTransaction);
             return new HttpResponseMessage(HttpStatusCode.OK) { Content = CreateJsonStringContent(sharepointSiteDto) };
        }
    }
}
