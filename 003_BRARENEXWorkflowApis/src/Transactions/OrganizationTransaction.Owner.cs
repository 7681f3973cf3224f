using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class OrganizationTransaction
    {
        public int GetOrganizationOwnerId(int organizationId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<Organization>().GetById(organizationId)?.OwnerId ?? 0;
            }
        }

        /// <summary>
        /// The first organization that matches, or null.
        /// </summary>
        public Organization Retrieve(System.Linq.Expressions.Expression<System.Func<Organization, bool>> where)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<Organization>().FirstOrDefault(where);
            }
        }
    }
}
