namespace BRARENEX.Workflow.Apis.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;

    using Attributes.Filters;

    using Models.SharePoint;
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
            // The transactions are supplied by the dependency injection container. The
            // organization, site and user permission transactions are stored but not used by any
            // action in this class.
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
            this.sharePointGroupTransaction.AddSharePointGroup(siteId, input);
            // An empty response carries the default status of 200 OK. Failures from the
            // transaction reach the client only as exceptions raised inside it.
            return this.Request.CreateResponse();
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
            // The sequence is materialized here, so any deferred enumeration runs before the
            // response is created.
            var sharePointGroups = this.sharePointGroupTransaction.GetSharePointGroups(siteId).ToList();
            return this.Request.CreateResponse(sharePointGroups);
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
            // The group name comes from the URL segment, so names with characters that are not
            // allowed in a path cannot be targeted by this route.
            this.sharePointGroupTransaction.DeleteSharePointGroup(siteId, groupName);
            return this.Request.CreateResponse();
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
            var roleList = this.sharePointGroupTransaction.GetSharePointGroupRoles(siteId, groupName);
            return this.Request.CreateResponse(roleList);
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
            // PUT hands the whole role list to AddRolesToSharePointGroup. Whether roles not in the
            // list are removed depends on that transaction, not on this action.
            this.sharePointGroupTransaction.AddRolesToSharePointGroup(siteId, groupName, roleList);
            return this.Request.CreateResponse();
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
            var userList = sharePointGroupTransaction.GetSharePointGroupMembers(siteId, groupName);
            // Only members whose principal type is User are looked up in the directory, so the
            // list below covers just those ids. Security groups never take part in the lookup, and
            // other principal types go into the list unfiltered.
            var apiUserIds = userList.Where(x => x.SharePointUserType == (int)PrincipalType.User).Select(x => x.UserUniqueId).ToList();

            // Only select api users
            var apiUserList = sharePointGroupTransaction.GetSharePointOKTAUsers<DtoApiUser>(apiUserIds);
            var userListDto = new List<SharePointGroupMemberDto>();

            // The output keeps the order and count of the members returned for the group. Each
            // member adds exactly one entry, so an empty group gives an empty list.
            foreach (var user in userList)
            {
                // Security groups are passed through as returned because they were never looked up
                // in the directory.
                if (user.SharePointUserType == (int)PrincipalType.SecurityGroup)
                {
                    userListDto.Add(user);
                }
                else
                {
                    // Members are matched by comparing the directory user's ApiUserId, as a
                    // string, with the member's UserUniqueId. This is a linear search per member,
                    // so the cost grows with members times directory users.
                    var apiUser = apiUserList.FirstOrDefault(x => x.ApiUserId.ToString() == user.UserUniqueId);
                    // The new DTO carries only the e-mail and the principal type. Any other member
                    // fields are not copied for these entries, unlike security groups, which are
                    // passed through whole.
                    userListDto.Add(new SharePointGroupMemberDto()
                    {
                        Email = apiUser == null ? user.Email : apiUser.Email,
                        SharePointUserType = user.SharePointUserType
                    });
                }
            }

            return this.Request.CreateResponse(userListDto);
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
            this.sharePointGroupTransaction.AddSharePointGroupMembers(siteId, groupName, userList);
            return this.Request.CreateResponse();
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
            // The member list to remove is read from the body of a DELETE request, so clients must
            // send a body with this verb.
            this.sharePointGroupTransaction.RemoveSharePointGroupMembers(siteId, groupName, userList);
            return this.Request.CreateResponse();
        }
    }
}
