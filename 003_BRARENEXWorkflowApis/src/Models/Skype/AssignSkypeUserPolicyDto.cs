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
    }
}
