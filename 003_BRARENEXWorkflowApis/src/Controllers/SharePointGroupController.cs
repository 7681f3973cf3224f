namespace BRARENEX.Workflow.Apis.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http;

    using Attributes.Filters;

    using Models.SharePoint;
    using Resources;
    using Transactions.Interfaces;

    /// <summary>
    /// This class contains methods to perform SharePoint group operations
    /// </summary>
    [RoutePrefix("sharepoint")]
    [ValidateRights]
    public class SharePointGroupController : BaseController
    {
        private readonly IUserPermissionsTransaction userPermTransaction;

        private readonly ISharePointGroupTransaction sharePointGroupTransaction;

        private readonly IOrganizationTransaction organizationTransaction;

        private readonly ISharePointSiteTransaction sharePointSiteTransaction;

        /// <summary>
        /// Initializes a new instance of the <see cref="SharePointGroupController"/> class.
        /// </summary>
        /// <param name="sharePointGroupTransaction">The SharePoint group transaction.</param>
        /// <param name="userPermTransaction">The user permission transaction.</param>
        /// <param name="organizationTransaction">The organization transaction.</param>
        /// <param name="sharePointSiteTransaction">The sharePoint site transaction.</param>
        public SharePointGroupController(
                ISharePointGroupTransaction sharePointGroupTransaction,
                IUserPermissionsTransaction userPermTransaction,
                IOrganizationTransaction organizationTransaction,
                ISharePointSiteTransaction sharePointSiteTransaction)
        {
            // The transactions are supplied by the dependency injection container.
            this.sharePointGroupTransaction = sharePointGroupTransaction;
            this.userPermTransaction = userPermTransaction;
            this.organizationTransaction = organizationTransaction;
            this.sharePointSiteTransaction = sharePointSiteTransaction;
        }

        /// <summary>
        /// This method adds sharepoint group
        /// </summary>
        /// <param name="siteId">sharePointSiteId</param>
        /// <param name="input">groupName</param>
        /// <returns>HTTP OK response message if success, otherwise a BAD RESPONSE</returns>
        [Audit("SharePointGroup", "AddSharePointGroup", "", "")]
        [Route("sites/{siteId:int:min(1)}/groups")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage AddSharePointGroup(int siteId, SharePointGroupDto input)
        {
            var site = GetSite(siteId);
            if (site == null)
            {
                return this.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            input.SiteId = siteId.ToString();
            input.ApiUserId = input.AddedBy = ApiUserId;
            return Answer(this.sharePointGroupTransaction.AddSharePointGroup(input), HttpStatusCode.Created);
        }

        /// <summary>
        /// This method gets sharePoint groups.
        /// </summary>
        /// <param name="siteId">SiteID</param>
        /// <returns>A list of SharePoint group</returns>
        [ValidateModel]
        [Route("sites/{siteId:int:min(1)}/groups")]
        [HttpGet]
        public HttpResponseMessage GetSharePointGroups(int siteId)
        {
            var site = GetSite(siteId);
            if (site == null)
            {
                return this.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            return Answer(this.sharePointGroupTransaction.GetSharePointSiteGroups(site), HttpStatusCode.OK);
        }

        /// <summary>
        /// This method gets one SharePoint group of the site, with its roles and members.
        /// </summary>
        /// <param name="siteId">SiteId</param>
        /// <param name="groupName">Group Name</param>
        /// <returns>HTTP OK with the SharePointGroupDto, NOT FOUND when the site holds no such group</returns>
        [ValidateModel]
        [Route("sites/{siteId:int:min(1)}/groups/{groupName}")]
        [HttpGet]
        public HttpResponseMessage GetSharePointGroup(int siteId, string groupName)
        {
            var site = GetSite(siteId);
            if (site == null)
            {
                return this.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            var groups = this.sharePointGroupTransaction.GetSharePointSiteGroups(site);
            var group = groups.SharePointGroups?.FirstOrDefault(g => string.Equals(g.GroupName, groupName, System.StringComparison.OrdinalIgnoreCase));
            if (!groups.IsSuccess)
            {
                return Answer(groups, HttpStatusCode.OK);
            }
            if (group == null)
            {
                return this.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.GroupNotFound);
            }
            group.IsSuccess = true;
            return Answer(group, HttpStatusCode.OK);
        }

        /// <summary>
        /// This method deletes sharePoint groups.
        /// </summary>
        /// <param name="siteId">SiteId</param>
        /// <param name="groupName">Group Name</param>
        /// <returns>a message of success or BAD response</returns>
        [ValidateModel]
        [Route("sites/{siteId:int:min(1)}/groups/{groupName}")]
        [HttpDelete]
        public HttpResponseMessage DeleteSharePointGroups(int siteId, string groupName)
        {
            var site = GetSite(siteId);
            if (site == null)
            {
                return this.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            // The group name comes from the URL segment, so names with characters that are not
            // allowed in a path cannot be targeted by this route.
            return Answer(this.sharePointGroupTransaction.DeleteSharePointGroup(new SharePointGroupDeleteDto { GroupName = groupName, SiteUrl = site.SiteUrl, ServerRoleId = site.ServerRoleId, OrganizationId = site.OrganizationId, ApiUserId = ApiUserId }), HttpStatusCode.OK);
        }

        /// <summary>
        /// This method gets the roles associate with the SharePoint Group
        /// </summary>
        /// <param name="siteId">SharepointSiteId</param>
        /// <param name="groupName">GroupName</param>
        /// <returns>HTTP OK with a List of SharePointRoleDto or a BAD response</returns>
        [ValidateModel]
        [Route("sites/{siteId:int:min(1)}/groups/{groupName}/roles")]
        [HttpGet]
        public HttpResponseMessage GetSharePointGroupRoles(int siteId, string groupName)
        {
            var site = GetSite(siteId);
            if (site == null)
            {
                return this.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            return Answer(this.sharePointGroupTransaction.GetSharePointGroupRoles(Group(siteId, groupName)), HttpStatusCode.OK);
        }

        /// <summary>
        /// This method updates the roles associate with the SharePoint Group
        /// </summary>
        /// <param name="siteId">SharepointSiteId</param>
        /// <param name="groupName">GroupName</param>
        /// <param name="roleList">SharePointRoleListDto</param>
        /// <returns>HTTP OK response message</returns>
        [ValidateModel]
        [Route("sites/{siteId:int:min(1)}/groups/{groupName}/roles")]
        [HttpPut]
        public HttpResponseMessage UpdateSharePointGroupRoles(int siteId, string groupName, SharePointRoleListDto roleList)
        {
            var site = GetSite(siteId);
            if (site == null)
            {
                return this.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            // PUT hands the whole role list to the transaction, which gives the group those roles
            // in place of the ones it held.
            var group = Group(siteId, groupName);
            group.SharePointRoles = roleList?.SharePointRoles;
            return Answer(this.sharePointGroupTransaction.UpdateSharePointGroupRoles(group), HttpStatusCode.OK);
        }

        /// <summary>
        /// This method gets the users in SharePoint group.
        /// </summary>
        /// <param name="siteId">SharePointSiteId</param>
        /// <param name="groupName">Name of the Group</param>
        /// <returns>HTTP OK with a list of SharePointGroupMemberDto or BAD Response</returns>
        [Route("sites/{siteId:int:min(1)}/groups/{groupName}/group-members")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetSharePointGroupUsers(int siteId, string groupName)
        {
            var site = GetSite(siteId);
            if (site == null)
            {
                return this.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            return Answer(this.sharePointGroupTransaction.GetSharePointGroupUsers(Group(siteId, groupName)), HttpStatusCode.OK);
        }

        /// <summary>
        /// This method adds the sharePoint users.
        /// </summary>
        /// <param name="siteId">SharePoint site Id</param>
        /// <param name="groupName">Name of the Group</param>
        /// <param name="userList">List of Member ids</param>
        /// <returns>HTTP OK response message or BAD Response</returns>
        [Route("sites/{siteId:int:min(1)}/groups/{groupName}/group-members")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage AddSharePointGroupUsers(int siteId, string groupName, SharePointGroupMemberListDto userList)
        {
            var site = GetSite(siteId);
            if (site == null)
            {
                return this.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            return Answer(this.sharePointGroupTransaction.AddSharePointGroupUsers(Members(siteId, groupName, userList)), HttpStatusCode.OK);
        }

        /// <summary>
        /// This method removes users from sharePoint
        /// </summary>
        /// <param name="siteId">sharePoint siteId</param>
        /// <param name="groupName">groupName</param>
        /// <param name="userList">userIds</param>
        /// <returns>HTTP OK response message or BAD response</returns>
        [Route("sites/{siteId:int:min(1)}/groups/{groupName}/group-members")]
        [ValidateModel]
        [HttpDelete]
        public HttpResponseMessage RemoveSharePointGroupUsers(int siteId, string groupName, [FromBody] SharePointGroupMemberListDto userList)
        {
            var site = GetSite(siteId);
            if (site == null)
            {
                return this.Request.CreateResponse(HttpStatusCode.NotFound, SharePointMessages.SiteNotFound);
            }
            // The member list to remove is read from the body of a DELETE request, so clients must
            // send a body with this verb.
            return Answer(this.sharePointGroupTransaction.RemoveSharePointGroupUsers(Members(siteId, groupName, userList)), HttpStatusCode.OK);
        }

        #region Helpers

        /// <summary>
        /// The site, when the caller has rights over its owner.
        /// </summary>
        private SharePointSiteDto GetSite(int siteId)
        {
            var site = this.sharePointSiteTransaction.GetSharePointSiteDetails(siteId);
            return site != null && ApiUserId != 0 && (site.OwnerId == 0 || site.OwnerId == ApiUserId || this.userPermTransaction.ValidateRights(ConditionalApiUserId, site.OwnerId)) ? site : null;
        }

        private static SharePointGroupDto Group(int siteId, string groupName)
        {
            return new SharePointGroupDto { SiteId = siteId.ToString(), GroupName = groupName };
        }

        private static SharePointGroupDto Members(int siteId, string groupName, SharePointGroupMemberListDto userList)
        {
            var group = Group(siteId, groupName);
            group.SharePointUsersLogin = (userList?.SharePointGroupMembers ?? new List<SharePointGroupMemberDto>()).Select(m => m.UserLogin).ToList();
            return group;
        }

        /// <summary>
        /// The transaction's result with the status given, or its refusal (400).
        /// </summary>
        private HttpResponseMessage Answer<T>(T result, HttpStatusCode status) where T : Models.Shared.StatusDto
        {
            return this.Request.CreateResponse(result.IsSuccess ? status : HttpStatusCode.BadRequest, result);
        }

        #endregion
    }
}
