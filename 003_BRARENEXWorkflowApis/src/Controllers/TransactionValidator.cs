using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The roles a group of actions is open to.
    /// </summary>
    public static class Roles
    {
        public static readonly string[] SharePointRolesArray = { EnumRole.Msp.ToString(), EnumRole.Reseller.ToString(), EnumRole.Customer.ToString() };
    }

    /// <summary>
    /// What a user is checked to belong to.
    /// </summary>
    public enum OwnerTypes
    {
        Owner,
        Organization
    }

    /// <summary>
    /// The checks of a request's organization, project and user; each answers the request with its status
    /// (404 Not Found, 400 Bad Request) when it fails.
    /// </summary>
    public static class TransactionValidator
    {
        private static HttpResponseException Refuse(HttpStatusCode status, string message)
        {
            return new HttpResponseException(new HttpResponseMessage(status) { Content = new StringContent("{\"error\":{\"message\":\"" + message + "\"}}", System.Text.Encoding.UTF8, "application/json") });
        }

        public static OrganizationDto ValidateOrganization(int organizationId, IOrganizationTransaction organizationTransaction)
        {
            var organization = organizationId > 0 ? organizationTransaction.GetOrganizationDetails(organizationId) : null;
            if (organization == null || organization.OrganizationId <= 0)
            {
                throw Refuse(HttpStatusCode.NotFound, "Invalid Organization ID");
            }
            return organization;
        }

        /// <summary>
        /// The panel keeps no projects, so a project named is one that does not exist.
        /// </summary>
        public static void ValidateProject(int? projectId, IUserPermissionsTransaction userPermissionsTransaction)
        {
            if (projectId.HasValue && projectId.Value != 0)
            {
                throw Refuse(HttpStatusCode.NotFound, "Invalid Project ID");
            }
        }

        /// <summary>
        /// The project the request works in for the user: none (null) while the panel keeps no projects.
        /// </summary>
        public static int? ValidateProjectAndGetRootId(int conditionalApiUserId, int? projectId, IUserPermissionsTransaction userPermissionsTransaction)
        {
            ValidateProject(projectId, userPermissionsTransaction);
            return null;
        }

        /// <summary>
        /// The user exists, belongs to the organization (is its owner or one of its owner's users) and the caller
        /// has rights over the user (the host, conditionalApiUserId 0, has them over all).
        /// </summary>
        public static void ValidateUserCumOwnerOrOrganizationById(IUserPermissionsTransaction userPermissionsTransaction, int userId, int organizationId,
            int conditionalApiUserId, OwnerTypes ownerType)
        {
            User user;
            Organization organization;
            using (var scope = new UnitOfWorkScope())
            {
                user = scope.Repository<User>().FirstOrDefault(u => u.UserId == userId);
                organization = scope.Repository<Organization>().FirstOrDefault(o => o.OrganizationId == organizationId);
            }
            if (user == null)
            {
                throw Refuse(HttpStatusCode.NotFound, "Invalid User ID");
            }
            if (ownerType == OwnerTypes.Organization && (organization == null || (organization.OwnerId != user.UserId && organization.OwnerId != user.OwnerId)))
            {
                throw Refuse(HttpStatusCode.BadRequest, "The user does not belong to the organization");
            }
            if (conditionalApiUserId != 0 && conditionalApiUserId != user.UserId && conditionalApiUserId != user.OwnerId
                && !userPermissionsTransaction.ValidateRights(conditionalApiUserId, user.OwnerId))
            {
                throw Refuse(HttpStatusCode.Forbidden, "Access denied");
            }
        }
    }

    public partial class BaseController
    {
        /// <summary>
        /// The user an action is done for: none (0) for the host, else the caller, whose role must be one of
        /// those the action is open to.
        /// </summary>
        protected int GetConditionalApiUserId(string[] roles, int projectId, HttpRequestMessage request)
        {
            if (!IsHost && !roles.Contains(UserInfo.Role.ToString()))
            {
                throw new HttpResponseException(request.CreateResponse(HttpStatusCode.Forbidden));
            }
            return ConditionalApiUserId;
        }
    }
}
