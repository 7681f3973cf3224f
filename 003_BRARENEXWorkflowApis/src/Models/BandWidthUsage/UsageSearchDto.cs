using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.BandWidthUsage
{
    public  class UsageSearchDto:PaginationDto
    {
        public int OwnerId { get; set; }
        /// <summary>
        /// Months sets how far back the search looks; paging comes from PaginationDto.
        /// </summary>
        public int Months { get; set; }
        public string ModuleName { get; set; }
        /// <summary>
        /// Not bound from request bodies that honour data-contract attributes.
        /// </summary>
        [IgnoreDataMember]
        public string Flag { get; set; }
    }
}
