/*
 * Holds the filters for searching OS templates and adds owner, server, name, OS, provider, flag
 * and resource-component criteria to the shared pagination fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VmOsTemplateSearchDto : PaginationDto
    {
        public int OwnerId { get; set; }
        /// <summary>
        /// Both default to true, so these restrictions apply unless a caller clears them.
        /// </summary>
        public bool PlanOnly { get; set; } = true;
        public bool CompositeResourcesOnly { get; set; } = true;
        public int ServerId { get; set; }
        public string DisplayName { get; set; }
        public string BaseOsSystemName { get; set; }
        public string ProviderName { get; set; }
        public string Flag { get; set; }
        public int ResourceComponentPropId { get; set; }
    }
}
