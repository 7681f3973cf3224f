#region Using Directives

using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

#endregion Using Directives

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Returns one page of workflows. TotalRecords is meant as the count across all pages, so it
    /// can exceed the number of items in SkypeWorkflows. The list stays null unless it is assigned.
    /// </summary>
    public class SkypeWorkflowListDto : StatusDto
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor so the type can be built by serializers and mappers.
        /// </summary>
        public SkypeWorkflowListDto()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///  List of all workflow details
        /// </summary>
        public IList<SkypeWorkflowDto> SkypeWorkflows { get; set; }

        /// <summary>
        /// Total number of workflows
        /// </summary>
        public int TotalCount { get; set; }

        #endregion Properties
    }
}
