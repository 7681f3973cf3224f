/*
 * Search criteria for cloud OS templates, adding filter fields to the inherited paging fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    public class CloudOsTemplateSearchDto : PaginationDto
    {
        public int OwnerId { get; set; }

        public int ServerId { get; set; }

        public string DisplayName { get; set; }

        public string ProviderName { get; set; }

        public int ResourceComponentPropId { get; set; }

        /// <summary>
        /// Both flags start as true unless set; the int filters start at zero and the strings at
        /// null.
        /// </summary>
        public bool PlanOnly { get; set; } = true;

        public bool CompositeResourcesOnly { get; set; } = true;

        public string BaseOsSystemName { get; set; }
    }
}
