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

        /// <summary>
        /// The user whose usage is read (OwnerId).
        /// </summary>
        public int ApiUserId { get => OwnerId; set => OwnerId = value; }
        public int UserID { get => OwnerId; set => OwnerId = value; }

        /// <summary>
        /// The bandwidth graph's period [FromDate, ToDate), its kind (GraphType) and the period its
        /// points group by (IntervalFormat, a BandWidthFormat); ForUser reads the user's own usage
        /// only, else also its customers'; ProviderID 0 reads every server role.
        /// </summary>
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public int GraphType { get; set; }
        public int ProviderID { get; set; }
        public int IntervalFormat { get; set; }
        public bool ForUser { get; set; }
        public int PeriodSizeCalendarType { get; set; }
        public bool OrderBySizeDesc { get; set; }
    }
}
