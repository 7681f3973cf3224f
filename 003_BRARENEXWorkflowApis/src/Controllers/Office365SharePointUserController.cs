/*
 * Serves the users of one SharePoint site under
 * office365/sharepoint-sites/{siteId}/sharepoint-users: it adds, reads, lists and deletes them.
 * Adding first resolves the site through the site transaction and copies its URL, organization and
 * owner into the input before calling the user transaction. Listing takes the site id from the
 * route, while reading and deleting use only the user id; the route's siteId is not passed on for
 * those two. Results are mapped through ResponseMessage: 200 when IsSuccess is true, 400
 * otherwise.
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
    /// Routes build on office365 and add sharepoint-sites/{siteId}/sharepoint-users, with every id
    /// constrained to an int of at least 1.
    /// </summary>
    [RoutePrefix("office365")]
    [ValidateRights]
    public class Office365SharePointUserController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        /// <summary>
        /// The user operations go through this transaction; the site transaction below is used only
        /// by the add action to resolve the site.
        /// </summary>
        private readonly IOffice365SharePointUserTransaction _sharePointUserTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IOffice365SharePointSiteTransaction _sharePointSiteTransaction;
        private readonly IO365UserTransaction _o365UserTransaction;

        /// <summary>
        /// Office365SharePointUserController initialize constructor
        /// </summary>
        /// <param name="sharePointUserTransaction"></param>
        /// <param name="userPermTransaction"></param>
        /// <param name="organizationTransaction"></param>
        /// <param name="sharePointSiteTransaction"></param>
        /// <param name="o365UserTransaction"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Office365SharePointUserController(IOffice365SharePointUserTransaction sharePointUserTransaction,
            IUserPermissionsTransaction userPermTransaction,
            IOrganizationTransaction organizationTransaction, 
            IOffice365SharePointSiteTransaction sharePointSiteTransaction,
            IO365UserTransaction o365UserTransaction)
        {
            _sharePointUserTransaction = sharePointUserTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _organizationTransaction = organizationTransaction;
            _sharePointSiteTransaction = sharePointSiteTransaction;
            _o365UserTransaction = o365UserTransaction;
        }

        /// <summary>
        /// Adds office365 SharePoint user.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("Office365SharePointUser", "AddOffice365SharePointUser", "", "input.DisplayName")]
        [HttpPost]
        [Route("sharepoint-sites/{siteId:int:min(1)}/sharepoint-users")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpResponseMessage AddOffice365SharePointUser(int siteId, Office365SharePointUserDto input)
        {
            // A null result, or one whose OrganizationId is 0, is treated as the site not existing
            // and returns 404 with the site-not-found message.
            var site = _sharePointSiteTransaction.GetOffice365SharePointSiteDetails(siteId);
            if (site == null || site.OrganizationId == 0)
                return ActionContext.Request.CreateResponse(System.Net.HttpStatusCode.NotFound, Resources.SharePointMessages.SiteNotFound);
            // Values from the route and the fetched site overwrite whatever the body held for
            // these fields, tying the new user to the site named in the URL.
            input.SiteId = siteId;
            input.SiteUrl = site.SiteUrl;
            input.OrganizationId = site.OrganizationId;
            input.OwnerId = site.OwnerId;
            // A chained assignment sets both AddedBy and ApiUserId to the current caller's id.
            input.AddedBy = input.ApiUserId = ApiUserId;
            return ResponseMessage(_sharePointUserTransaction.AddOffice365SharePointUser(input));
        }

        /// <summary>
        /// Gets the office365 SharePoint user.
        /// </summary>
        /// <param name="sharePointUserId">The share point user identifier.</param>
        /// <param name="siteId">The id of SPOSite</param>
        /// <returns></returns>
        [Route("sharepoint-sites/{siteId:int:min(1)}/sharepoint-users/{sharePointUserId:int:min(1)}", Name = "GetOffice365SharePointUserDetails")]
        [HttpGet]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpResponseMessage GetOffice365SharePointUserDetails(int sharePointUserId, int siteId = 0)
            => ResponseMessage(_sharePointUserTransaction.GetOffice365SharePointUserDetails(sharePointUserId));

        /// <summary>
        /// gets all office 365 sharepoint users(only sharepoint users not o365 graph users)
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="searchDto"></param>
        /// <returns></returns>
        [ValidateModel]
        [Route("sharepoint-sites/{siteId:int:min(1)}/sharepoint-users")]
        [HttpGet]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpResponseMessage GetOffice365SharePointUsers(int siteId, [FromUri] Office365SharePointUserSearchDto searchDto)
        {
            // A search object is created when no query values were bound, so that SPSiteId can
            // still be set below.
            searchDto = searchDto ?? new Office365SharePointUserSearchDto();
            // The route's siteId overrides any SPSiteId given in the query string, which keeps the
            // listing scoped to the site in the path.
            searchDto.SPSiteId = siteId;
            return ResponseMessage(_sharePointUserTransaction.GetAllOffice365SharePointUsers(searchDto));
        }

        /// <summary>
        /// Deletes office 365 SharePoint site user.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <returns></returns>
        [Route("sharepoint-sites/{siteId:int:min(1)}/sharepoint-users/{userId:int:min(1)}", Name = "DeleteOffice365SharePointSiteUser")]
        [HttpDelete]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpResponseMessage DeleteOffice365SharePointSiteUser(int siteId, int userId)
            => ResponseMessage(_sharePointUserTransaction.DeleteOffice365SharePointUser(new Office365SharePointUserDeleteDto { SPUserId = userId, ApiUserId = ApiUserId }));

        /// <summary>
        /// The answer of the transaction: 200 with what it gave, 400 with its refusal.
        /// </summary>
        private HttpResponseMessage ResponseMessage(Models.Shared.StatusDto result)
        {
            // The status code depends only on IsSuccess, and the result object is the body in both
            // cases; a null result would throw when IsSuccess is read.
            return Request.CreateResponse(result.IsSuccess ? System.Net.HttpStatusCode.OK : System.Net.HttpStatusCode.BadRequest, result);
        }
    }
}
