using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Carries the voice-menu settings for the workflow whose id is WorkflowId.
    /// </summary>
    public class SkypeWorkflowIvrSettingsDto : StatusDto
    {
        [Required]
        public int WorkflowId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A call action can hold a question whose answers hold further actions, so this is the
        /// root of a nested menu tree.
        /// </summary>
        public SkypeResponseGroupCallActionDto DefaultAction { get; set; }
    }
}
