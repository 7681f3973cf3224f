using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Plan
{
    /// <summary>
    /// Search filter for sold plans with paging inherited from PaginationDto. OwnerId is marked
    /// IgnoreDataMember, so a data-contract serializer neither reads nor writes it and it must be
    /// set on the server side, while UserId is the caller's mandatory input.
    /// </summary>
    public class SoldPlanSearchDto : PaginationDto
    {
        /// <summary>
        /// Ignored value
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }

        /// <summary>
        /// Mandatory Input
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Leave Blank for search by vanity name
        /// 0 for fetch all
        /// SoldPlanId for search by id
        /// </summary>
        public int SoldPlanId { get; set; }

        /// <summary>
        /// -1 for fetch all
        /// PlanId for search by Planid
        /// </summary>
        public int PlanId { get; set; }

        /// <summary>
        /// For search by user name
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// For search by plan name
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// Allowed values A e.g. active plans, D e.g. depricated plans, '' e.g. blank for get all
        /// </summary>
        public string Flag { get; set; }

        /// <summary>
        /// -1  OR RecurringDurationId for search by RecurringDurationId
        /// </summary>
        public int RecurringDurationId { get; set; }

        /// <summary>
        /// 1 for Equals , 2 for Greater than, 3 for Less than, 4 for Greater than equals, and 5 for Less than equals
        /// </summary>
        public int SearchOperator { get; set; }

        /// <summary>
        /// Search Date 
        /// </summary>
        public DateTime? SearchDate { get; set; }

        /// <summary>
        /// 1 for Total count of sold plan in date range 
        /// 2 for Total paid amount in date range 
        /// 3 for Total due amount in date range 
        /// </summary>
        public string SearchCriteria { get; set; }

        /// <summary>
        /// (1)Today (2) Since yesterday (3) Seven days overdue (4) Fortnight overdue (5) one month overdue (6) Two Months (7) Three months
        /// </summary>
        public string DueSince { get; set; }

        /// <summary>
        /// Paid or Over due
        /// </summary>
        public string PaidStatus { get; set; }

        /// <summary>
        /// Soldplan's date of next invoice
        /// </summary>
        public DateTime NextInvoiceDate { get; set; }

        /// <summary>
        /// Before this date service is paid
        /// </summary>
        public DateTime PaidTillDate { get; set; }

        /// <summary>
        /// DateAdded, like NextInvoiceDate and PaidTillDate, is a non-nullable DateTime, so when a
        /// client omits it the value is DateTime.MinValue rather than null; a filter on these
        /// fields has to treat that value as unset.
        /// </summary>
        public DateTime DateAdded { get; set; }
    }
}
