/*
 * Carries a list of ActiveSyncPolicyDto entries together with the status fields it inherits from
 * StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ActiveSyncPoliciesDto : StatusDto
    {
        public IList<ActiveSyncPolicyDto> ActiveSyncPolicies { get; set; }
    }
}
