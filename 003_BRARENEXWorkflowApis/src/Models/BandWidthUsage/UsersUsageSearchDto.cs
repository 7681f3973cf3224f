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

        /// <summary>
        /// The user whose usage (or whose customers' usage) is listed (OwnerId).
        /// </summary>
        public int ApiUserId { get => OwnerId; set => OwnerId = value; }
        public int UserID { get => OwnerId; set => OwnerId = value; }

        /// <summary>
        /// Text the listed users' names or email contain (UserName).
        /// </summary>
        public string SearchText { get => UserName; set => UserName = value; }

        /// <summary>
        /// The period [FromDate, ToDate) and server role (ProviderID, 0 for all) the bandwidth is
        /// summed over, the page (PageIndex from 1, PageSize), the order (orderColumn, OrderBySizeDesc)
        /// and the unit the figures are shown in (Format, a BandWidthFormat).
        /// </summary>
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public int ProviderID { get; set; }
        public bool ForUser { get; set; }
        public int PeriodSizeCalendarType { get; set; }
        public bool OrderBySizeDesc { get; set; }
        public int PageIndex { get => CurrentPage; set => CurrentPage = value; }
        public int TotalCount { get; set; }
        public bool IsPeriodResult { get; set; }
        public bool IsTotalResult { get; set; }
        public string orderColumn { get => SortBy; set => SortBy = value; }
        public int Format { get; set; }
    }
}
