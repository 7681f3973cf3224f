/*
 * Search criteria for composite resources, inheriting its paging fields from PaginationDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.CResource
{
    public class CResourceSearchDto : PaginationDto
    {
        public int OwnerId { set; get; }

        public string DisplayName { set; get; }
        /// <summary>
        /// Flag paired with DisplayName above; a bool left out of the request defaults to false.
        /// </summary>
        public bool ExactMatch { set; get; }

        public string CategoryName { set; get; }

        public string ResourceComponent { set; get; }
        /// <summary>
        /// Like the other flags here, this is false unless the caller sets it.
        /// </summary>
        public bool IncludePurchased { set; get; }
        public bool IncludeProperties { set; get; }
        public string ProviderName { set; get; }
        public string ResourceName { set; get; }
    }
}
