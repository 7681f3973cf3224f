using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IUserPermissionsTransaction
    {
        /// <summary>
        /// Whether the caller has rights over the owner of each SIP domain with the ids.
        /// </summary>
        bool CheckEntityLevelPermissions(List<int> entityIds, ApiUserDto apiUser);
    }
}
