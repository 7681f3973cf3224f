#region Using Directives

using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

#endregion Using Directives

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Delete request and result keyed by WorkflowId. DeleteBy is kept out of data-contract output,
    /// so it must be set on the server and is never taken from the caller.
    /// </summary>
    public class SkypeWorkflowDeleteDto : StatusDto
    {
        #region Properties

        /// <summary>
        /// Workflow Id from the database
        /// </summary>
        public int SkypeWorkflowId { get; set; }
        /// <summary>
        /// The principal name of the user asking (the workflow's owner)
        /// </summary>
        public string UserPrincipalName { get; set; }
        /// <summary>
        /// The key of the owner's tenant (its organization's system name)
        /// </summary>
        public string TenantId { get; set; }

        /// <summary>
        /// Delete By
        /// </summary>
        [IgnoreDataMember]
        public int DeleteBy { get; set; }

        #endregion Properties
    }
}
