#region Using Directives

using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

#endregion Using Directives

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Enable or disable request and result. [Required] on the int WorkflowId does not catch a
    /// missing value, which binds as zero. ModifiedBy carries [IgnoreDataMember] and is filled on
    /// the server.
    /// </summary>
    public class SkypeWorkflowStatusDto : StatusDto
    {
        #region Properties

        /// <summary>
        /// Workflow Id from the system
        /// </summary>
        [Required]
        public int WorkflowId { get; set; }

        /// <summary>
        /// Is the workflow enabled or disabled
        /// </summary>
        public bool IsDisabled { get; set; }

        /// <summary>
        /// Modified By
        /// </summary>
        [IgnoreDataMember]
        public int ModifiedBy { get; set; }

        #endregion Properties
    }
}
