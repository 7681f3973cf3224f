using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeWorkflowGeneralSettingsDto : StatusDto
    {
        [Required]
        public int WorkflowId { get; set; }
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
