using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class UserPermissionsTransaction
    {
        public bool CheckEntityLevelPermissions(List<int> entityIds, ApiUserDto apiUser)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var domains = scope.Repository<SkypeSipDomains>();
                return entityIds.All(id =>
                {
                    var domain = domains.GetById(id);
                    return domain != null && (domain.OwnerId == 0 || domain.OwnerId == apiUser.UserId || ValidateRights(apiUser.UserId, domain.OwnerId));
                });
            }
        }
    }
}
