using BRARENEX.Workflow.Apis.Models.PermissionCategory;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for permission checks made before an action runs.
    /// </summary>
    public partial interface IUserPermissionsTransaction
    {
        /// <summary>
        /// The caller (its user id) the transaction runs for.
        /// </summary>
        int InvokedFor { get; set; }

        /// <summary>
        /// The HTTP method is part of the check, so GET and DELETE on the same menu item can be
        /// judged separately.
        /// </summary>
        bool ValidateUserRolePermissions(int userId, string menuItemName, HttpMethod method);

        PanelPermissionsDto ValidateUserRolePermissions(PanelPermissionsDto permissionDto);

        bool CheckIfAllocated(int userId, int cResourceId);

        bool ValidateRights(int conditionalApiUserId, int ownerId);

        /// <summary>
        /// Whether the user may change a resource of the organization: the user who added it, or one with rights over the organization's owner.
        /// </summary>
        bool CanUserEditResource(int createdByApiUserId, int apiUserId, int organizationId, System.Web.Http.Routing.IHttpRouteData routeData);
        bool IsAdminUser(int userId);

        /// <summary>
        /// Gives the user its role's restrictions as its own (they can then be changed for it alone).
        /// </summary>
        void AssignDefaultPermissionsForUser(int userId);

        /// <summary>
        /// The user of that name, or null.
        /// </summary>
        Task<UserDto> GetUserObjectByUserName(string userName);

        System.Net.HttpStatusCode HasAccess(int userId, bool adminOnly, BRARENEX.Workflow.Apis.Models.RoleSection section, int ownerId = 0,
            int cResourceId = 0, BRARENEX.Workflow.Apis.Models.RoleSubSection subSection = BRARENEX.Workflow.Apis.Models.RoleSubSection.None);
    }
}
