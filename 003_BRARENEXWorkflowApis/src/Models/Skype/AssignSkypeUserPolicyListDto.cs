/*
 * Carries a request to assign Skype policies to one user under a server role, with who added them
 * and the list of policies. SkypeServerRoleId and SkypeUserPolicies read and write ServerRoleId
 * and AssignedPolicies, and Json.NET skips them, so each value is serialized once.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class AssignSkypeUserPolicyListDto : StatusDto
    {
        public int UserId { get; set; }
        public int ServerRoleId { get; set; }
        public int AddedBy { get; set; }
        public IList<AssignSkypeUserPolicyDto> AssignedPolicies { get; set; }

        /// <summary>
        /// The server role (ServerRoleId).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int SkypeServerRoleId { get { return ServerRoleId; } set { ServerRoleId = value; } }

        /// <summary>
        /// The policies to assign (AssignedPolicies).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public IList<AssignSkypeUserPolicyDto> SkypeUserPolicies { get { return AssignedPolicies; } set { AssignedPolicies = value; } }
    }
}
