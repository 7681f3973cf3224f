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
        /// The principal name of the user asking (the workflow's owner)
        /// </summary>
        public string UserPrincipalName { get; set; }
        /// <summary>
        /// The key of the owner's tenant (its organization's system name)
        /// </summary>
        public string TenantName { get; set; }
        /// <summary>
        /// The voice menu: which keys answer and what is played
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.Skype.Settings.IvrMenuSettingsDto IvrMenuSettings { get; set; }
        /// <summary>
        /// How the workflow's group answers its calls
        /// </summary>
        public SkypeResponseGroupCallActionDto CallGroup { get; set; }
        /// <summary>
        /// A call action can hold a question whose answers hold further actions, so this is the
        /// root of a nested menu tree.
        /// </summary>
        public SkypeResponseGroupCallActionDto DefaultAction { get; set; }
    }
}
