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
        /// Is the workflow active (the activation route's value)
        /// </summary>
        public bool IsActive { get; set; }
        /// <summary>
        /// Can the workflow communicate with people of other organizations (the federation route's value)
        /// </summary>
        public bool IsFederationEmbedded { get; set; }
        /// <summary>
        /// Can anonymous callers reach the workflow (the anonymity route's value)
        /// </summary>
        public bool IsAnonymous { get; set; }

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
