/*
 * Serves the office365/sharepoint-sites routes: it lists, adds, reads and deletes SharePoint site
 * records, lists a site's roles, and reads an organization's SharePoint tenant details. Each
 * action passes its input to the site transaction and turns the returned status into a response
 * through ResponseMessage, so callers get 200 on success and 400 on failure, with the
 * transaction's result as the body either way. Delete and role listing first fetch the site's
 * details, then reuse its OrganizationId, SiteUrl and OwnerId, so the caller only has to supply
 * the id. Add and tenant lookup also map certain outcomes to 404 with the organization-not-found
 * message.
 */
using Autofac;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;
using System.Web;
using System.Web.Http;
using System.Net.Http;
using BRARENEX.Common;
using System.Runtime.CompilerServices;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every route below is relative to office365/sharepoint-sites, and the id segments are
    /// constrained to int with min(1), so a request with an id of 0 or a negative id matches no
    /// action here.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("office365/sharepoint-sites")]
    public class Office365SharePointSiteController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        /// <summary>
        /// This is the transaction that each action in this controller calls.
        /// </summary>
        private readonly IOffice365SharePointSiteTransaction _sharePointSiteTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;

        /// <summary>
        /// Office365SharePointSiteController initialize constructor
        /// </summary>
        /// <param name="sharePointSiteTransaction"></param>
        /// <param name="userPermTransaction"></param>
        /// <param name="organizationTransaction"></param>
        /// <param name="serverResourceTransaction"></param>
        /// <param name="serversTransaction"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Office365SharePointSiteController(IOffice365SharePointSiteTransaction sharePointSiteTransaction,
            IUserPermissionsTransaction userPermTransaction,
            IOrganizationTransaction organizationTransaction, 
            IServerResourcesReportTransaction serverResourceTransaction,
            IServersTransaction serversTransaction)
        {
            _sharePointSiteTransaction = sharePointSiteTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _organizationTransaction = organizationTransaction;
            _serverResourceTransaction = serverResourceTransaction;
            _serversTransaction = serversTransaction;
        }

        /// <summary>
        /// Gets all the SharePoint sites against organizations
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns></returns>
        [ValidateModel]
        [Route("")]
        [HttpGet]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpResponseMessage GetAllOffice365SharePointSites([FromUri] SharePointSiteSearchDto searchDto)
            => ResponseMessage(_sharePointSiteTransaction.GetAllOffice365SharePointSites(searchDto ?? new SharePointSiteSearchDto()));

        /// <summary>
        /// Adds office365 SharePoint site.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("Office365SharePointSite", "AddOffice365SharePointSite", "", "input.SPHostHeader")]
        [HttpPost]
        [Route("")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpResponseMessage AddOffice365SharePointSite(Office365SharePointSiteDto input)
        {
            // The caller's id replaces any Addedby value that came in the request body, so the
            // record is always attributed to the authenticated API user.
            input.Addedby = ApiUserId;
            var result = _sharePointSiteTransaction.AddOffice365SharePointSite(input);
            // A failure without a message is read as the organization not being found and returns
            // 404; a failure that carries a message goes through ResponseMessage as 400. For
            // example, IsSuccess false with Message "" gives 404, while IsSuccess false with
            // Message "duplicate" gives 400 with that text.
            if (!result.IsSuccess && string.IsNullOrEmpty(result.Message))
                return ActionContext.Request.CreateResponse(System.Net.HttpStatusCode.NotFound, Resources.Messages.OrganizationNotFound);
            return ResponseMessage(result);
        }

        /// <summary>
        /// Gets the office365 SharePoint site.
        /// </summary>
        /// <param name="sharePointSiteId">The share point site identifier.</param>
        /// <returns></returns>
        [Route("{sharePointSiteId:int:min(1)}", Name = "GetOffice365SharePointSiteDetails")]
        [HttpGet]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpResponseMessage GetOffice365SharePointSiteDetails(int sharePointSiteId)
            => ResponseMessage(_sharePointSiteTransaction.GetOffice365SharePointSiteDetails(sharePointSiteId));

        /// <summary>
        /// Deletes office 365 SharePoint site.
        /// </summary>
        /// <param name="sharePointSiteId">The share point site identifier.</param>
        /// <returns></returns>
        [Route("{sharePointSiteId:int:min(1)}", Name = "DeleteOffice365SharePointSite")]
        [HttpDelete]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpResponseMessage DeleteOffice365SharePointSite(int sharePointSiteId)
        {
            // The delete request needs the site's OrganizationId, which the route does not carry,
            // so the site is looked up first.
            var site = _sharePointSiteTransaction.GetOffice365SharePointSiteDetails(sharePointSiteId);
            // If the lookup fails, its own result is returned as 400 and the delete is never
            // attempted.
            if (!site.IsSuccess)
                return ResponseMessage(site);
            // DeletedBy is always the current API user, not a value taken from the client.
            return ResponseMessage(_sharePointSiteTransaction.DeleteOffice365SharePointSite(new Office365SharePointSiteDeleteDto
            {
                SharePointSiteId = sharePointSiteId, OrganizationId = site.OrganizationId, DeletedBy = ApiUserId
            }));
        }

        /// <summary>
        /// Gets details of a SharePoint Tenant for specific organization
        /// </summary>
        /// <param name="organizationId">Id of an organization</param>
        /// <returns></returns>
        [Route("tenant/{organizationId:int:min(1)}/details", Name = "GetSharePointTenantDetails")]
        [HttpGet]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpResponseMessage GetSharePointTenantDetails(int organizationId)
        {
            // Only a null result is mapped to 404. Any other result goes through ResponseMessage,
            // so a non-null result with IsSuccess false still produces 400.
            var details = _sharePointSiteTransaction.GetSharePointTenantDetails(organizationId);
            return details == null
                ? ActionContext.Request.CreateResponse(System.Net.HttpStatusCode.NotFound, Resources.Messages.OrganizationNotFound)
                : ResponseMessage(details);
        }

        /// <summary>
        /// Gets the office365 SharePoint site roles.
        /// </summary>
        /// <param name="sharePointSiteId">The share point site identifier.</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("{sharePointSiteId:int:min(1)}/roles")]
        [HttpGet]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpResponseMessage GetAllOffice365SharePointSiteRoles(int sharePointSiteId)
        {
            // The roles query needs the site's URL, organization and owner, so the site is fetched
            // first; a failed lookup returns that lookup's result as 400.
            var site = _sharePointSiteTransaction.GetOffice365SharePointSiteDetails(sharePointSiteId);
            if (!site.IsSuccess)
                return ResponseMessage(site);
            return ResponseMessage(_sharePointSiteTransaction.GetOffice365SharePointSiteRoles(new GetOffice365SharePointSiteRolesDto
            {
                SiteId = sharePointSiteId, SiteUrl = site.SiteUrl, OrganizationId = site.OrganizationId, OwnerId = site.OwnerId
            }));
        }

        /// <summary>
        /// The answer of the transaction: 200 with what it gave, 400 with its refusal.
        /// </summary>
        private HttpResponseMessage ResponseMessage(Models.Shared.StatusDto result)
        {
            // The status code depends only on IsSuccess, and the whole result object becomes the
            // body in both cases; a null result would throw when IsSuccess is read.
            return Request.CreateResponse(result.IsSuccess ? System.Net.HttpStatusCode.OK : System.Net.HttpStatusCode.BadRequest, result);
        }
    }
}
