using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.BandWidthUsage
{
    public class UsersUsageSearchDto : PaginationDto
    {
        public int OwnerId { get; set; }
        /// <summary>
        /// The month window works the same way as in UsageSearchDto.
        /// </summary>
        public int Months { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Not bound from request bodies that honour data-contract attributes.
        /// </summary>
        [IgnoreDataMember]
        public string Flag { get; set; }
    }
}
