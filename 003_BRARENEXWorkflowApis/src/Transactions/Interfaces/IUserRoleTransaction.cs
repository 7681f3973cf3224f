/*
 * Lists user roles for an owner. The optional flag defaults to an empty string.
 */
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IUserRoleTransaction
    {
        UserRolesDto GetAllUserRoles(int ownerId, string flag = "");
    }
}
