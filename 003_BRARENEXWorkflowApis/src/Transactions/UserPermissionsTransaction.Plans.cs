using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Website;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The rights checks on plans and sold plans: a plan is its owner's, a sold plan its seller's
    /// and its buyer's; the host (ConditionalApiUserId 0) reaches all of them.
    /// </summary>
    public partial class UserPermissionsTransaction
    {
        public int GetOwnerIdByPlanId(int planId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var plan = scope.Repository<Plan>().GetById(planId);
                return plan == null ? -1 : ConditionalOwnerId(scope, plan.OwnerId);
            }
        }

        public int GetOwnerIdBySoldPlanId(int soldPlanId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var soldPlan = scope.Repository<SoldPlan>().GetById(soldPlanId);
                return soldPlan == null ? -1 : ConditionalOwnerId(scope, soldPlan.OwnerId);
            }
        }

        public bool CheckSoldPlanAccess(int userId, int soldPlanId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var soldPlan = scope.Repository<SoldPlan>().GetById(soldPlanId);
                return soldPlan != null && (userId == 0 || soldPlan.OwnerId == userId || soldPlan.UserId == userId);
            }
        }

        public List<UserPermissionDto> UserPermissions(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return new[] { userId }
                    .Concat(scope.Repository<User>().FindBy(u => u.OwnerId == userId && !u.IsDeleted).Select(u => u.UserId))
                    .Select(id => new UserPermissionDto { OwnerId = id, Permission = id == userId ? "owner" : "customer" })
                    .ToList();
            }
        }

        public int GetUserRoleByUserId(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = scope.Repository<User>().GetById(userId);
                return user == null ? 0 : user.RoleId;
            }
        }

        /// <summary>
        /// 0 for an account of the host's role, else the account's id.
        /// </summary>
        private static int ConditionalOwnerId(UnitOfWorkScope scope, int ownerId)
        {
            var owner = scope.Repository<User>().GetById(ownerId);
            return owner != null && owner.RoleId == (int)SystemRoles.Admin ? 0 : ownerId;
        }
    }
}
