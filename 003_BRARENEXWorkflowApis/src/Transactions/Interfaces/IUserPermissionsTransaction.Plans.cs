using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Website;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The rights checks on plans and sold plans.
    /// </summary>
    public partial interface IUserPermissionsTransaction
    {
        /// <summary>
        /// The owner of the plan as the controllers compare it with ConditionalApiUserId: 0 for the
        /// host's plans; -1 when there is no such plan.
        /// </summary>
        int GetOwnerIdByPlanId(int planId);

        /// <summary>
        /// The seller of the sold plan, as GetOwnerIdByPlanId gives it.
        /// </summary>
        int GetOwnerIdBySoldPlanId(int soldPlanId);

        /// <summary>
        /// Whether the user (0 for the host) may reach the sold plan: its seller or its buyer.
        /// </summary>
        bool CheckSoldPlanAccess(int userId, int soldPlanId);

        /// <summary>
        /// The accounts the user has rights on, each as an entry owned by the account: the user's
        /// own and its customers'.
        /// </summary>
        List<UserPermissionDto> UserPermissions(int userId);

        int GetUserRoleByUserId(int userId);
    }
}
