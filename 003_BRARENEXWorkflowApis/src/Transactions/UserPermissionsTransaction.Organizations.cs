using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class UserPermissionsTransaction
    {
        public int GetApiConditionalUserId(int organizationId, int apiUserId)
        {
            if (!IsAdminUser(apiUserId))
                return apiUserId;
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<Organization>().GetById(organizationId)?.OwnerId ?? apiUserId;
            }
        }
    }
}
