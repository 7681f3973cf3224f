using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class OrganizationTransaction
    {
        #region Users

        /// <summary>
        /// The organization's Office 365 users (table o365user, not deleted) with their mail domain.
        /// </summary>
        public IEnumerable<usp_GetOrganizationUsers_Result> GetAllOrgUsersByOrganizationId(int organizationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Query<usp_GetOrganizationUsers_Result>("SELECT o365userid AS Id, maildomainname AS Domain FROM o365user WHERE organizationid = @organizationId AND NOT isdeleted ORDER BY o365userid", new { organizationId }).ToList();
            }
        }

        /// <summary>
        /// Marks the Office 365 users given deleted; true when any was.
        /// </summary>
        public bool DeleteAllOrgUsers(IEnumerable<usp_GetOrganizationUsers_Result> users)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var deleted = scope.Execute("UPDATE o365user SET isdeleted = true WHERE o365userid = ANY(@ids)", new { ids = users.Select(u => u.Id).ToArray() });
                scope.Commit();
                return deleted > 0;
            }
        }

        #endregion
    }
}
