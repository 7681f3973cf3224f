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
    }
}
