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
        /// The user an action on an entity (EntitiesAlias) runs for: 0 (every owner's) for the
        /// host, else the caller.
        int ConditionalApiUser(int apiUserId, int entityId, string entityAlias);

        /// <summary>
        /// Refuses (UnauthorizedAccessException) a caller that is no user of the panel.
        void CheckUserPermissions(int apiUserId, string entityAlias);
        /// Refuses (UnauthorizedAccessException) a caller without rights over the entity's owner:
        /// the owner, the host and the owner's reseller have them.
        void CheckUserPermissions(int apiUserId, int entityId, string entityAlias);
    }
}
