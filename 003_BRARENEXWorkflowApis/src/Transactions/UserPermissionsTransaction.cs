using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.PermissionCategory;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class UserPermissionsTransaction : TransactionBase, IUserPermissionsTransaction
    {

        [ExcludeFromCodeCoverage]
        public bool ValidateUserRolePermissions(int userId, string userPermisionName, HttpMethod method)
        {
            return true;
        }
        [ExcludeFromCodeCoverage]
        public PanelPermissionsDto ValidateUserRolePermissions(PanelPermissionsDto permissionDto)
        {
            return permissionDto;
        }
        [ExcludeFromCodeCoverage]
        public bool CheckIfAllocated(int userId, int cResourceId)
        {
            return true;
        }
        // Checks if the API user has rights over the specified owner.
        [ExcludeFromCodeCoverage]
        public bool ValidateRights(int conditionalApiUserId, int ownerId)
        {
            return true;
        }
        // Checks if the API user has rights over the specified user.
        [ExcludeFromCodeCoverage]
        public bool ValidateRightsOnSpecifiedUser(int apiUserId, int userId)
        {
            return true;
        }
    }
}
