/*
 * Lists the user roles an owner can see, namely the shared roles with owner 0 plus that owner's
 * own roles, sorted by role id, mapped to DTOs and returned as a successful result.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Common.Constants;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class UserRoleTransaction : TransactionBase, IUserRoleTransaction
    {

        /// <summary>
        /// The panel's own roles (owner 0) and the roles the owner made, in id order.
        /// </summary>
        public UserRolesDto GetAllUserRoles(int ownerId, string flag = "")
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                // With ownerId 0 both conditions match the same rows, so only the shared roles
                // come back.
                var roles = scope.Repository<UserRole>().Where(r => r.OwnerId == 0 || r.OwnerId == ownerId)
                    .OrderBy(r => r.RoleId).ToList();
                // The roles are already loaded by ToList above, inside the scope.
                return new UserRolesDto { UserRoles = AutoMapper.Mapper.Map<List<UserRoleDto>>(roles), IsSuccess = true };
            }
        }
    }
}
