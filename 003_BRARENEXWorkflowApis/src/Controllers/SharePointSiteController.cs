using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Resources;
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
            var organization = GetOrganization(input.OrganizationId);
            if (organization == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            }
            input.ApiUserId = input.AddedBy = ApiUserId;
            return Created(_sharePointSiteTransaction.AddSharePointSite(input, _serverTransaction.GetServerRoleDetails(organization.ServerRoleId)));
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
            var sharepointSiteDto = GetSite(sharePointSiteId);
            if (sharepointSiteDto == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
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
            searchDto = searchDto ?? new SharePointSiteSearchDto();
            if (searchDto.OrganizationId > 0 && GetOrganization(searchDto.OrganizationId) == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, Messages.OrganizationNotFound);
            }
            // Without an organization, the caller's own sites are listed.
            searchDto.OwnerId = searchDto.OrganizationId > 0 ? 0 : ApiUserId;
            searchDto.ParentSiteId = 0;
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
            var sharePointSite = GetSite(sharePointSiteId);
            if (sharePointSite == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            searchDto = searchDto ?? new SharePointSiteSearchDto();
            searchDto.OrganizationId = sharePointSite.OrganizationId;
            searchDto.OwnerId = 0;
            searchDto.ParentSiteId = sharePointSiteId;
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
            if (GetSite(sharePointSiteId) == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            // The parent is the route's site, so a body value cannot attach the subsite elsewhere.
            input.ParentSiteId = sharePointSiteId;
            input.IsSubSite = true;
            input.ApiUserId = ApiUserId;
            return Created(_sharePointSiteTransaction.AddSharePointSubSite(input));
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
            var site = GetSite(sharePointSiteId);
            if (site == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            var roles = _sharePointSiteTransaction.GetSharePointSiteRoles(site);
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
            return Deleted(sharePointSiteId);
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
            return Deleted(sharePointSubSiteId);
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
            var site = GetSite(sharePointSiteId);
            if (site == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            var stats = _sharePointSiteTransaction.GetSharePointSiteStats(site);
            return new HttpResponseMessage(HttpStatusCode.OK) { Content = CreateJsonStringContent(stats) };
        }

        #region Helpers

        /// <summary>
        /// The organization, when the caller has rights over its owner.
        /// </summary>
        private OrganizationDto GetOrganization(int organizationId)
        {
            var organization = _organizationTransaction.GetOrganizationDetails(organizationId);
            return organization != null && HasRights(organization.OwnerId) ? organization : null;
        }

        /// <summary>
        /// The site, when the caller has rights over its owner.
        /// </summary>
        private SharePointSiteDto GetSite(int sharePointSiteId)
        {
            var site = _sharePointSiteTransaction.GetSharePointSiteDetails(sharePointSiteId);
            return site != null && HasRights(site.OwnerId) ? site : null;
        }

        private bool HasRights(int ownerId)
        {
            return ApiUserId != 0 && (ownerId == 0 || ownerId == ApiUserId || _userPermisssionTransaction.ValidateRights(ConditionalApiUserId, ownerId));
        }

        /// <summary>
        /// A made site (201), or the transaction's refusal (400).
        /// </summary>
        private HttpResponseMessage Created<T>(T result) where T : StatusDto
        {
            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }

        private HttpResponseMessage Deleted(int sharePointSiteId)
        {
            var site = GetSite(sharePointSiteId);
            if (site == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            var status = _sharePointSiteTransaction.DeleteSharePointSite(new SharePointSiteDeleteDto { SPSiteId = sharePointSiteId, ApiUserId = ApiUserId, OwnerId = site.OwnerId, OrganizationId = site.OrganizationId, SiteUrl = site.SiteUrl, ServerRoleId = site.ServerRoleId, IsSubSIte = site.IsSubSite });
            return ActionContext.Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }

        #endregion
    }
}
