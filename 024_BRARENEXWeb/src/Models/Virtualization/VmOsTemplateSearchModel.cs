/*
 * Holds the criteria for a template search alongside PaginationModel's paging fields: owner,
 * server, display name, resource component, a flag and two boolean restrictions.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Virtualization
{
    public class VmOsTemplateSearchModel : PaginationModel
    {
        public int OwnerId { get; set; }
        public bool PlanOnly { get; set; }
        public bool CompositeResourcesOnly { get; set; }
        public int ServerId { get; set; }
        public string DisplayName { get; set; }
        public int ResourceComponentPropId { get; set; }
        public string Flag { get; set; }
    }
}
