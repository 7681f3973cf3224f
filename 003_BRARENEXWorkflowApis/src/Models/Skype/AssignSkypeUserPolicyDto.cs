using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class AssignSkypeUserPolicyDto : StatusDto
    {
        public string Discription { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string PolicyType { get; set; }
        /// <summary>
        /// Whether this policy is assigned to the user.
        /// </summary>
        public bool IsPolicyAssigned { get; set; }

        /// <summary>
        /// The policy's id (set when it is already kept).
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The user the policy is assigned to.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// The policy's type.
        /// </summary>
        public int PolicyTypeId { get; set; }

        /// <summary>
        /// The Skype for Business server role of the policy.
        /// </summary>
        public int SkypeServerRoleId { get; set; }
    }
}
