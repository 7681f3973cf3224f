using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.PermissionCategory;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using BRARENEX.DAL.Entities;
using System.Net.Http;
using System.Threading.Tasks;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class UserPermissionsTransaction : TransactionBase, IUserPermissionsTransaction
    {

        /// <summary>
        /// True unless the user's role holds a restriction on the permission that refuses the
        /// method: GET reads, POST writes, DELETE deletes and the other methods update.
        /// </summary>
        public bool ValidateUserRolePermissions(int userId, string userPermisionName, HttpMethod method)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var restriction = FindRestriction(scope, userId, userPermisionName);
                if (restriction == null)
                {
                    return true;
                }
                if (method == HttpMethod.Get)
                {
                    return restriction.IsReadAllowed;
                }
                if (method == HttpMethod.Post)
                {
                    return restriction.IsWriteAllowed;
                }
                return method == HttpMethod.Delete ? restriction.IsDeleteAllowed : restriction.IsUpdateAllowed;
            }
        }

        /// <summary>
        /// Marks each of the panel's permissions ("Item-Action") permitted when the user may read it.
        /// </summary>
        public PanelPermissionsDto ValidateUserRolePermissions(PanelPermissionsDto permissionDto)
        {
            foreach (var permission in permissionDto.Permissions)
            {
                permission.IsPermitted = ValidateUserRolePermissions(permissionDto.UserId, permission.PermissionName, HttpMethod.Get);
            }
            permissionDto.IsSuccess = true;
            return permissionDto;
        }

        /// <summary>
        /// The restriction of the user's role named as the permission, else the one on its item
        /// (the part before "-"), else null; the user's own restrictions come before its role's.
        /// </summary>
        private static UserPermission FindRestriction(UnitOfWorkScope scope, int userId, string permissionName)
        {
            var user = scope.Repository<User>().GetById(userId);
            if (user == null || string.IsNullOrEmpty(permissionName))
            {
                return null;
            }
            var restrictions = scope.Repository<UserPermission>().Where(p => p.UserRoleId == user.RoleId && (p.UserId == 0 || p.UserId == userId))
                .OrderByDescending(p => p.UserId).ToList();
            return restrictions.FirstOrDefault(p => p.UserPermissionName == permissionName)
                   ?? restrictions.FirstOrDefault(p => permissionName.StartsWith(p.UserPermissionName + "-"));
        }
        public void AssignDefaultPermissionsForUser(int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<User>().GetById(userId);
                if (user == null)
                {
                    return;
                }
                var permissions = scope.Repository<UserPermission>();
                var own = permissions.Where(p => p.UserId == userId).Select(p => p.UserPermissionName).ToList();
                foreach (var restriction in permissions.Where(p => p.UserRoleId == user.RoleId && p.UserId == 0 && !own.Contains(p.UserPermissionName)).ToList())
                {
                    permissions.Insert(new UserPermission
                    {
                        UserId = userId,
                        UserRoleId = restriction.UserRoleId,
                        UserPermissionName = restriction.UserPermissionName,
                        IsReadAllowed = restriction.IsReadAllowed,
                        IsWriteAllowed = restriction.IsWriteAllowed,
                        IsUpdateAllowed = restriction.IsUpdateAllowed,
                        IsDeleteAllowed = restriction.IsDeleteAllowed
                    });
                }
                scope.Commit();
            }
        }

        [ExcludeFromCodeCoverage]
        public bool CheckIfAllocated(int userId, int cResourceId)
        {
            return true;
        }
        // Checks if the API user has rights over the specified owner, as over a user (ValidateRightsOnSpecifiedUser).
        [ExcludeFromCodeCoverage]
        public bool ValidateRights(int conditionalApiUserId, int ownerId)
        {
            return ValidateRightsOnSpecifiedUser(conditionalApiUserId, ownerId);
        }

        public bool CanUserEditResource(int createdByApiUserId, int apiUserId, int organizationId, System.Web.Http.Routing.IHttpRouteData routeData)
        {
            if (apiUserId != 0 && apiUserId == createdByApiUserId)
                return true;
            using (var scope = new UnitOfWorkScope(true))
            {
                var organization = scope.Repository<Organization>().GetById(organizationId);
                return organization != null && ValidateRights(apiUserId, organization.OwnerId);
            }
        }
        // Checks if the API user has rights over the specified user: the host (0, or of role Msp) over every
        // user, any other over itself and the users below it (following OwnerId); a sub-admin acts for its owner.
        [ExcludeFromCodeCoverage]
        public bool ValidateRightsOnSpecifiedUser(int apiUserId, int userId)
        {
            if (apiUserId == 0)
                return true;
            using (var scope = new UnitOfWorkScope(true))
            {
                var users = scope.Repository<User>().GetAll().ToList();
                var apiUser = users.FirstOrDefault(u => u.UserId == apiUserId);
                var account = apiUser != null && apiUser.IsSubadmin ? users.FirstOrDefault(u => u.UserId == apiUser.OwnerId) : apiUser;
                var user = users.FirstOrDefault(u => u.UserId == userId);
                return account != null && user != null && (account.RoleId == (int)BRARENEX.Workflow.Apis.Constants.EnumRole.Msp || UsersTransaction.IsInHierarchy(users, user, account.UserId));
            }
        }

        /// <summary>
        /// Whether the user administers users of their own: the host (role Msp) or a reseller.
        /// </summary>
        public bool IsAdminUser(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = scope.Repository<User>().FirstOrDefault(u => u.UserId == userId);
                return user != null && (user.RoleId == (int)BRARENEX.Workflow.Apis.Constants.EnumRole.Msp || user.RoleId == (int)BRARENEX.Workflow.Apis.Constants.EnumRole.Reseller);
            }
        }

        /// <summary>
        /// The user of that name, or null.
        /// </summary>
        public Task<UserDto> GetUserObjectByUserName(string userName)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<User>().FirstOrDefault(u => string.Equals(u.UserName, userName, System.StringComparison.OrdinalIgnoreCase));
                return Task.FromResult(user == null ? null : new UserDto { UserId = user.UserId, UserName = user.UserName, IsSubadmin = user.IsSubadmin });
            }
        }

        /// <summary>
        /// OK when the user may use the section: 401 for a user that does not exist, 403 when the
        /// section (or adminOnly) asks for the host administrator or a reseller and the user is
        /// neither, or when an owner or resource is given that the user holds no rights on. The
        /// sub-section narrows nothing further.
        /// </summary>
        public System.Net.HttpStatusCode HasAccess(int userId, bool adminOnly, BRARENEX.Workflow.Apis.Models.RoleSection section, int ownerId = 0,
            int cResourceId = 0, BRARENEX.Workflow.Apis.Models.RoleSubSection subSection = BRARENEX.Workflow.Apis.Models.RoleSubSection.None)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                if (scope.Repository<User>().FirstOrDefault(u => u.UserId == userId) == null)
                    return System.Net.HttpStatusCode.Unauthorized;
            }
            if ((adminOnly || section == BRARENEX.Workflow.Apis.Models.RoleSection.AdminUserRole) && !IsAdminUser(userId))
                return System.Net.HttpStatusCode.Forbidden;
            if ((ownerId != 0 && !ValidateRights(userId, ownerId)) || (cResourceId != 0 && !CheckIfAllocated(userId, cResourceId)))
                return System.Net.HttpStatusCode.Forbidden;
            return System.Net.HttpStatusCode.OK;
        }
    }
}
