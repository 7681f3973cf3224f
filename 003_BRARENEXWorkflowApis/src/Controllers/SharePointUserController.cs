using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using System.Linq;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;
using System.Net;
using System.Collections.Generic;
using System;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("sharepoint")]
    [ValidateRights]
    public class SharePointUserController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly ISharePointUserTransaction _sharePointUserTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly ISharePointSiteTransaction _sharePointSiteTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;

        public SharePointUserController(ISharePointUserTransaction sharePointUserTransaction,
            IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction organizationTransaction,
            ISharePointSiteTransaction sharePointSiteTransaction, IServerResourcesReportTransaction serverResourceTransaction,
            IServersTransaction serversTransaction)
        {
            _sharePointUserTransaction = sharePointUserTransaction;
            _userPermTransaction = userPermTransaction;
            _organizationTransaction = organizationTransaction;
            _sharePointSiteTransaction = sharePointSiteTransaction;
            _serversTransaction = serversTransaction;
            _serverResourceTransaction = serverResourceTransaction;
        }

        [Route("sites/{siteId:int:min(1)}/users")]
        [Audit("SharePointUser", "AddSharePointUser", "", "input.DisplayName")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage AddSharePointUser(int siteId, SharePointUserDto input)
        {
            var site = GetSite(siteId);
            if (site == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            input.SiteId = siteId;
            input.OrganizationId = site.OrganizationId;
            input.ApiUserId = input.AddedBy = ApiUserId;
            return Answer(_sharePointUserTransaction.AddSharePointUser(input, _serversTransaction.GetServerRoleDetails(site.ServerRoleId)), HttpStatusCode.Created);
        }


        [HttpGet]
        [Route("sites/{siteId:int:min(1)}/users/{sharePointUserId:int:min(1)}", Name = "GetSharePointUserDetails")]
        public HttpResponseMessage GetSharePointUserDetails(int sharePointUserId, int siteId = 0)
        {
            var user = GetUser(siteId, sharePointUserId);
            if (user == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.UserNotFound);
            }
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, user);
        }

        [HttpGet]
        [ValidateModel]
        [Route("sites/{siteId:int:min(1)}/users")]
        public HttpResponseMessage GetSharePointUsers(int siteId, [FromUri] SharePointUserSearchDto searchDto)
        {
            var site = GetSite(siteId);
            if (site == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            searchDto = searchDto ?? new SharePointUserSearchDto();
            searchDto.SPSiteId = siteId;
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, _sharePointUserTransaction.GetAllSharePointUsers(searchDto));
        }

        [HttpDelete]
        [Route("sites/{siteId:int:min(1)}/users/{userId:int:min(1)}", Name = "DeleteSharePointSiteUser")]
        public HttpResponseMessage DeleteSharePointSiteUser(int siteId, int userId)
        {
            var user = GetUser(siteId, userId);
            if (user == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.UserNotFound);
            }
            return Answer(_sharePointUserTransaction.DeleteSharePointUser(new SharePointUserDeleteDto { SPUserId = userId, ApiUserId = ApiUserId, OrganizationId = user.OrganizationId, OwnerId = user.OwnerId, UserName = user.UserName }), HttpStatusCode.OK);
        }

        [Route("sites/{siteId:int:min(1)}/users/{userId:int:min(1)}/roles", Name = "GetSharePointUserRoles")]
        [HttpGet]
        public HttpResponseMessage GetSharePointUserRoles(int siteId, int userId)
        {
            var user = GetUser(siteId, userId);
            if (user == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.UserNotFound);
            }
            return Answer(_sharePointUserTransaction.GetSharePointUserRoles(user), HttpStatusCode.OK);
        }

        [Route("sites/{siteId:int:min(1)}/users/{userId:int:min(1)}/roles", Name = "UpdateSharePointUserRoles")]
        [HttpPost]
        public HttpResponseMessage UpdateSharePointUserRoles(int siteId, int userId, SharePointRoleListDto roleList)
        {
            var user = GetUser(siteId, userId);
            if (user == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.UserNotFound);
            }
            user.SharePointRoles = roleList?.SharePointRoles;
            return Answer(_sharePointUserTransaction.UpdateSharePointUser(user), HttpStatusCode.OK);
        }

        [Route("sites/{siteId:int:min(1)}/users/{userId:int:min(1)}/change-password", Name = "ChangeSharePointUserPassword")]
        [HttpPut]
        public HttpResponseMessage ChangeSharePointUserPassword(int siteId, int userId,
            SharePointUserChangePasswordDto passwordDto)
        {
            var user = GetUser(siteId, userId);
            if (user == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.UserNotFound);
            }
            user.UserPassword = passwordDto?.Password;
            return Answer(_sharePointUserTransaction.ChangeSharePointUserPassword(user), HttpStatusCode.OK);
        }

        [HttpPut]
        [Route("sites/{siteId:int:min(1)}/users/{userId:int:min(1)}/general-profile", Name = "UpdateSharePointUserProperties")]
        public HttpResponseMessage UpdateSharePointUserProperties(int siteId, int userId,
            SharePointGeneralProfileDto userProfileDto)
        {
            var user = GetUser(siteId, userId);
            if (user == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.UserNotFound);
            }
            userProfileDto.SPUserId = userId;
            userProfileDto.SiteId = siteId;
            return Answer(_sharePointUserTransaction.UpdateSharePointUserProperties(userProfileDto), HttpStatusCode.OK);
        }


        [Route("sites/{siteId:int:min(1)}/users/{userId:int:min(1)}/general-profile", Name = "GetSharePointUserProperties")]
        [HttpGet]
        public HttpResponseMessage GetSharePointUserProperties(int siteId, int userId)
        {
            var user = GetUser(siteId, userId);
            if (user == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.UserNotFound);
            }
            return Answer(_sharePointUserTransaction.GetSharePointUserProperties(new SharePointGeneralProfileDto { SPUserId = userId, SiteId = siteId }), HttpStatusCode.OK);
        }
		
		[Route("sites/{siteId:int:min(1)}/users/existing", Name = "GetExistingSharePointUsers")]
        [HttpGet]
        public HttpResponseMessage GetExistingSharePointUsers(int siteId)
        {
            var site = GetSite(siteId);
            if (site == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            return Answer(_sharePointUserTransaction.GetExistingSharePointUsers(new ExistingSharePointUserDto { SiteId = siteId, OrganizationId = site.OrganizationId, OwnerId = site.OwnerId, ServerRoleId = site.ServerRoleId }), HttpStatusCode.OK);
        }

        #region Helpers

        /// <summary>
        /// The site, when the caller has rights over its owner.
        /// </summary>
        private SharePointSiteDto GetSite(int siteId)
        {
            var site = _sharePointSiteTransaction.GetSharePointSiteDetails(siteId);
            return site != null && HasRights(site.OwnerId) ? site : null;
        }

        /// <summary>
        /// The user of the site (any site when siteId is 0), when the caller has rights over its owner.
        /// </summary>
        private SharePointUserDto GetUser(int siteId, int userId)
        {
            var user = _sharePointUserTransaction.GetSharePointUserDetails(userId);
            return user != null && (siteId == 0 || user.SiteId == siteId) && HasRights(user.OwnerId) ? user : null;
        }

        private bool HasRights(int ownerId)
        {
            return ApiUserId != 0 && (ownerId == 0 || ownerId == ApiUserId || _userPermTransaction.ValidateRights(ConditionalApiUserId, ownerId));
        }

        /// <summary>
        /// The transaction's result with the status given, or its refusal (400).
        /// </summary>
        private HttpResponseMessage Answer<T>(T result, HttpStatusCode status) where T : StatusDto
        {
            return ActionContext.Request.CreateResponse(result.IsSuccess ? status : HttpStatusCode.BadRequest, result);
        }

        #endregion
    }
}
