using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using AutoMapper;
using BRARENEX.Workflow.Apis.Models.SharePoint;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// ValidateRights applies to every action in this controller, including the read-only GET
    /// endpoints.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("office365")]
    public class Office365SharePointGroupController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IOffice365SharePointGroupTransaction _sharePointGroupTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IOffice365SharePointSiteTransaction _sharePointSiteTransaction;

        /// <summary>
        /// Initializes a new instance of the <see cref="Office365SharePointGroupController"/> class.
        /// </summary>
        /// <param name="sharePointGroupTransaction">The SharePoint group transaction.</param>
        /// <param name="userPermTransaction">The user permissions transaction.</param>
        /// <param name="organizationTransaction">The organization transaction.</param>
        /// <param name="sharePointSiteTransaction">The SharePoint site transaction.</param>
        public Office365SharePointGroupController(IOffice365SharePointGroupTransaction sharePointGroupTransaction, IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction organizationTransaction,
            IOffice365SharePointSiteTransaction sharePointSiteTransaction)
        {
            _sharePointGroupTransaction = sharePointGroupTransaction;
            _userPermTransaction = userPermTransaction;
            _organizationTransaction = organizationTransaction;
            _sharePointSiteTransaction = sharePointSiteTransaction;
        }

        /// <summary>
        /// Adds the share point group.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("Office365SharePointGroup", "AddSharePointGroup", "", "")]
        [Route("sharepoint-sites/{siteId:int:min(1)}/groups")]
        [HttpPost]
        public HttpResponseMessage AddSharePointGroup(int siteId, Office365SharePointGroupDto input)
        {
            // The site id appears in both the route and the body. Rejecting a mismatch with 400
            // stops a body aimed at one site from being saved under the URL of another.
            if (siteId != input.SharePointSiteId)
            {
                var res = Request.CreateResponse(HttpStatusCode.BadRequest, "Not Matched");
                return res;
            }

            var sharePointSiteId = siteId;
            // The organization is resolved from the site, not taken from the body. That way the
            // ownership and acting-user checks use the site's real organization.
            var organizationId = _sharePointSiteTransaction.GetOrganizationIdBySpSiteId(sharePointSiteId);

            var ownerId = _organizationTransaction.GetOrganizationOwnerId(organizationId);
            // The acting user is resolved against the organization. The id written to the audit
            // fields may therefore differ from AuthApiUserId.
            var conditionalApiUserId = _userPermTransaction.GetApiConditionalUserId(organizationId, ApiUserId);

            if (ownerId != conditionalApiUserId)
            {
                input.ModifiedByUserId = conditionalApiUserId;
            }

            // A caller-supplied CreatedByUserId is kept. Only a missing one defaults to the acting
            // user, so updates of an existing group keep their original creator.
            if (!input.CreatedByUserId.HasValue)
                input.CreatedByUserId = conditionalApiUserId;

            // ModifiedByUserId is always the resolved acting user, whatever the body sent.
            input.ModifiedByUserId = conditionalApiUserId;

            // siteId is passed as well as the DTO. After the check above, both hold the same
            // value.
            var resData = _sharePointGroupTransaction.SaveGroup(siteId, input);
            var response = Request.CreateResponse(HttpStatusCode.OK, resData);

            return response;
        }

        /// <summary>
        /// Gets the share point groups.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("sharepoint-sites/{siteId:int:min(1)}/groups")]
        [HttpGet]
        public HttpResponseMessage GetSharePointGroups(int siteId)
        {
            var res = _sharePointGroupTransaction.GetSharePointGroups(siteId);
            var response = Request.CreateResponse(HttpStatusCode.OK, res);
            return response;
        }

        /// <summary>
        /// Deletes the share point groups.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("sharepoint-sites/{siteId:int:min(1)}/groups/{groupName}")]
        [HttpDelete]
        public HttpResponseMessage DeleteSharePointGroups(int siteId, string groupName)
        {
            var res = _sharePointGroupTransaction.DeleteGroup(siteId, groupName);
            return Request.CreateResponse(HttpStatusCode.OK, res);
        }

        /// <summary>
        /// Gets the share point group roles.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("sharepoint-sites/{siteId:int:min(1)}/groups/{groupName}/roles")]
        [HttpGet]
        public HttpResponseMessage GetSharePointGroupRoles(int siteId, string groupName)
        {
            var response = Request.CreateResponse(HttpStatusCode.OK, _sharePointGroupTransaction.GetGroupRoles(siteId, groupName));

            return response;
        }

        /// <summary>
        /// Adds the share point group roles.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="roleList">The role list.</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("sharepoint-sites/{siteId:int:min(1)}/groups/{groupName}/roles")]
        [HttpPut]
        public HttpResponseMessage AddSharePointGroupRoles(int siteId, string groupName, SharePointRoleListDto roleList)
        {
            // groupName comes from the URL path segment. A name containing '/' or other reserved
            // characters must be URL-encoded by the caller to reach this route.
            var res = _sharePointGroupTransaction.AddRoleToGroup(siteId, groupName, roleList.SharePointRoles);
            var response = Request.CreateResponse(HttpStatusCode.OK, res);
            return response;
        }

        /// <summary>
        /// Removes the share point group roles.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="roleList">The role list.</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("sharepoint-sites/{siteId:int:min(1)}/groups/{groupName}/roles")]
        [HttpDelete]
        public HttpResponseMessage RemoveSharePointGroupRoles(int siteId, string groupName, [FromBody]SharePointRoleListDto roleList)
        {
            // DELETE normally carries no bound body. FromBody is needed here so the role list is
            // read from the request content.
            var res = _sharePointGroupTransaction.RemoveRoleFromGroup(siteId, groupName, roleList.SharePointRoles);
            var response = Request.CreateResponse(HttpStatusCode.OK, res);
            return response;
        }

        /// <summary>
        /// Gets the SharePoint group users.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("sharepoint-sites/{siteId:int:min(1)}/groups/{groupName}/group-members")]
        [HttpGet]
        public HttpResponseMessage GetSharePointGroupUsers(int siteId, string groupName)
        {
            var res = _sharePointGroupTransaction.GetSharePointGroupMembers(siteId, groupName);
            // Members are sorted by principal type first, then by login name. This gives clients a
            // stable order, for example all entries of one type together and alphabetical within
            // each type. An empty member list yields an empty array.
            var members = res.OrderBy(m => m.PrincipalTypeId).ThenBy(p => p.LoginName).ToList();
            var response = Request.CreateResponse(HttpStatusCode.OK, members);
            return response;
        }

        /// <summary>
        /// Adds the SharePoint group users.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="userList">The user list.</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("sharepoint-sites/{siteId:int:min(1)}/groups/{groupName}/group-members")]
        [HttpPut]
        public HttpResponseMessage AddSharePointGroupUsers(int siteId, string groupName, SharePointGroupMemberListDto userList)
        {
            // PUT adds the listed members to the group. It is not shown to replace the current
            // membership.
            var res = _sharePointGroupTransaction.AddUserToGroup(siteId, groupName, userList.SharePointGroupMembers);
            var response = Request.CreateResponse(HttpStatusCode.OK, res);
            return response;
        }

        /// <summary>
        /// Removes the SharePoint group users.
        /// </summary>
        /// <param name="siteId">The site identifier.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="userList">The user list.</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("sharepoint-sites/{siteId:int:min(1)}/groups/{groupName}/group-members")]
        [HttpDelete]
        public HttpResponseMessage RemoveSharePointGroupUsers(int siteId, string groupName, [FromBody]SharePointGroupMemberListDto userList)
        {
            // As with role removal, FromBody makes the member list bind from the DELETE request
            // content.
            var res = _sharePointGroupTransaction.RemoveUserFromGroup(siteId, groupName, userList.SharePointGroupMembers);
            var response = Request.CreateResponse(HttpStatusCode.OK, res);
            return response;
        }
    }
}
