/*
 * Status-bearing result that lists ActiveSyncPolicyModel entries together with a server role id.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

#pragma warning disable 1591

namespace BRARENEX.Web.Models.ExchangeServer
{
    public class ActiveSyncPoliciesModel : StatusModel
    {
        public ActiveSyncPoliciesModel()
        {
        }

        public IList<ActiveSyncPolicyModel> ActiveSyncPolicies { get; set; }
        
        public int ServerRoleId { get; set; }

    }
}
