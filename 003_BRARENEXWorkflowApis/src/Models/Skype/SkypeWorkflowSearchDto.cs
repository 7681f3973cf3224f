#region Using Directives

using BRARENEX.Workflow.Apis.Models.Shared;

#endregion Using Directives

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Search filter with paging from the base type. An int filter left out of the request binds as
    /// zero, so callers cannot tell "no filter" from an id of zero. The shown code does not say how
    /// zero is treated.
    /// </summary>
    public class SkypeWorkflowSearchDto : PaginationDto
    {
        #region Properties

        /// <summary>
        /// Workflow name must contains the value
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// The principal name of the workflows' owner
        /// </summary>
        public string UserPrincipalName { get; set; }
        /// <summary>
        /// The key of the owner's tenant (its organization's system name)
        /// </summary>
        public string TenantName { get; set; }
        /// <summary>
        /// How many workflows the asked page skips (the pages before it)
        /// </summary>
        public int Skip => CurrentPage > 1 ? (CurrentPage - 1) * PageSize : 0;

        /// <summary>
        /// Workflow SIP Address
        /// </summary>
        public string SIPAddress { get; set; }

        /// <summary>
        /// Id of organization that the workflow belongs to
        /// </summary>
        public int OrganizationId { get; set; }

        /// <summary>
        /// Id of the workflow owner
        /// </summary>
        public int OwnerId { get; set; }

        /// <summary>
        /// Whether the lighter listing is asked for
        /// </summary>
        public bool? IsLite { get; set; }

        #endregion Properties
    }
}
