using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class UsersTransaction
    {
        #region Services

        /// <summary>
        /// The user's machines (table virtualmachine) with their platform (VirtualMachineType, from the platform name).
        /// </summary>
        public IEnumerable<tbl_LiveMachines> GetALLMachinesByUserId(int userId)
        {
            return Resources(userId, 0);
        }

        /// <summary>
        /// The user's machines of one platform (VirtualMachineType), or of all for 0.
        /// </summary>
        public IEnumerable<tbl_LiveMachines> Resources(int userId, int vmType)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Query<tbl_LiveMachines>(
                    "SELECT * FROM (SELECT serverid AS ServerId, virtualmachineid AS AmazonResourceId, CASE WHEN lower(COALESCE(platform, providername, '')) LIKE '%amazon%' THEN 2 WHEN lower(COALESCE(platform, providername, '')) LIKE '%azure%' THEN 3 ELSE 1 END AS VMType FROM virtualmachine WHERE ownerid = @userId) m WHERE @vmType = 0 OR m.VMType = @vmType",
                    new { userId, vmType }).ToList();
            }
        }

        /// <summary>
        /// The servers the owner added (table servers).
        /// </summary>
        public IEnumerable<usp_GetOwnersServers_Result> GetServersByOwner(int ownerId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Query<usp_GetOwnersServers_Result>("SELECT serverid AS Id, serverip AS IpAddress FROM servers WHERE createdby = @ownerId ORDER BY serverid", new { ownerId }).ToList();
            }
        }

        /// <summary>
        /// Every user below the parent in the owner hierarchy (not deleted), parents before their children.
        /// </summary>
        public IEnumerable<usp_GetChildUsers_Result> GetAllChildUsersByParentId(int parentId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return Descendants(scope, parentId).Where(u => !u.IsDeleted).Select(u => new usp_GetChildUsers_Result { Id = u.UserId }).ToList();
            }
        }

        /// <summary>
        /// Writes the disabled flag of the user of the row's Id; true when the user was found.
        /// </summary>
        public bool UpdateUser(tbl_Users user)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var updated = scope.Execute("UPDATE \"user\" SET isdisabled = @IsDisabled WHERE userid = @Id", new { user.IsDisabled, user.Id });
                scope.Commit();
                return updated > 0;
            }
        }

        #endregion
    }
}
