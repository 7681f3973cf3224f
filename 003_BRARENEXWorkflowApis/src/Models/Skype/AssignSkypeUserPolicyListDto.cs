using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class AssignSkypeUserPolicyListDto : StatusDto
    {
        public int UserId { get; set; }
        public int ServerRoleId { get; set; }
        public int AddedBy { get; set; }
        /// <summary>
        /// Each entry carries its own assigned flag, so the list can hold both assigned and
        /// unassigned policies.
        /// </summary>
        public IList<AssignSkypeUserPolicyDto> AssignedPolicies { get; set; }
    }
}
