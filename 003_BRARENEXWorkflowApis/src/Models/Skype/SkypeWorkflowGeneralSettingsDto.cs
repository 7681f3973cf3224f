using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeWorkflowGeneralSettingsDto : StatusDto
    {
        [Required]
        public int SkypeWorkflowId { get; set; }
        /// <summary>
        /// The principal name of the user asking (the workflow's owner)
        /// </summary>
        public string UserPrincipalName { get; set; }
        /// <summary>
        /// The key of the owner's tenant (its organization's system name)
        /// </summary>
        public string TenantName { get; set; }
        /// <summary>
        /// Can anonymous callers reach the workflow
        /// </summary>
        public bool Anonymous { get; set; }
        /// <summary>
        /// Can the workflow communicate with people of other organizations
        /// </summary>
        public bool IsFederationEmbedded { get; set; }
        /// <summary>
        /// The title the workflow welcomes its callers with
        /// </summary>
        public string WelcomeTitle { get; set; }
        public string WorkflowName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Numeric id of the line, held alongside the LineUri text.
        /// </summary>
        public int LineURIId { get; set; }
        public string LineUri { get; set; }
        public string DisplayNumber { get; set; }
        public string Language { get; set; }
        public string TimeZone { get; set; }
        /// <summary>
        /// Json.NET and data-contract serializers skip this member, so it is neither read from nor
        /// written to message bodies.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
