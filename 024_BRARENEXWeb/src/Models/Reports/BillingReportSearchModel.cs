using BRARENEX.Web.Models.Shared;
using System;
using System.Web;

namespace BRARENEX.Web.Models.Reports
{
    /// <summary>
    /// Search filters for the billing report list; paging comes from PaginationModel, and a new
    /// instance starts with the dashboard flag and customers-only filter switched on.
    /// </summary>
    public class BillingReportSearchModel : PaginationModel
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public int OwnerId { get; set; }

        public int GroupId { get; set; }

        public string GroupName { get; set; }

        public int ReportId { get; set; }

        public string ReportName { get; set; }

        public string Flag { get; set; }

        public bool BillingDashboardFlag { get; set; } = true;

        /// <summary>
        /// Nullable so that leaving it unset stays distinct from an explicit false.
        /// </summary>
        public bool? DirectChild { get; set; }

        public bool CustomersOnly { get; set; } = true;

        /// <summary>
        /// Both date bounds are nullable, so either end of the range may be left open.
        /// </summary>
        public DateTime? ToDate { get; set; }

        public DateTime? FromDate { get; set; }

        /// <summary>
        /// Which of the billing dashboard's summaries the page shows (1 all invoices, 2 paid, 3
        /// pending, 4 outgoing, 5 incoming, 6 tax).
        /// </summary>
        public int AccessType { get; set; }
        public string ReportType { get; set; }
        public bool IsFilterView { get; set; }
        public BRARENEX.Web.Models.User.UsersSearchModel UsersSearch { get; set; }

        /// <summary>
        /// The report's menus, rendered, that the report page shows above its list.
        /// </summary>
        public string SubHeader { get; set; }
        public string FilterReportSubHeader { get; set; }




    }
}
