#region References

using System;
using System.Linq;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Invoice
{
    /// <summary>
    /// Filters and paging for invoice searches and reports. Paging members come from
    /// PaginationModel. FromDate and ToDate are nullable, so null can stand for an open end of the
    /// date range, unlike the non-nullable dates on InvoiceDetailModel. UserId, InvoiceId, GroupId
    /// and ReportId default to 0 when absent from the request. The string filters default to null,
    /// and the two boolean flags default to false. Nothing here checks that FromDate precedes
    /// ToDate.
    /// </summary>
    public class InvoiceSearchModel : PaginationModel
    {
        #region Properties

        public string SearchString { get; set; }

        /// <summary>
        /// Gets or sets the User identifier.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the Invoice identifier.
        /// </summary>
        public int InvoiceId { get; set; }

        /// <summary>
        /// Gets or sets the invoice status.
        /// </summary>
        public string InvoiceStatus { get; set; }

        /// <summary>
        /// Gets or sets the invoice item status.
        /// </summary>
        public string InvoiceItemStatus { get; set; }

        /// <summary>
        /// Gets or sets the invoice type.
        /// </summary>
        public string InvoiceType { get; set; }

        /// <summary>
        /// Gets or sets the flag.
        /// </summary>
        public string Flag { get; set; }

        /// <summary>
        /// Gets or sets the h flag.
        /// </summary>
        public bool hFlag { get; set; }

        /// <summary>
        /// Gets or sets the to date.
        /// </summary>
        public DateTime? ToDate { get; set; }

        /// <summary>
        /// Gets or sets the from date.
        /// </summary>
        public DateTime? FromDate { get; set; }

        /// <summary>
        /// Gets or sets the Group identifier.
        /// </summary>
        public int GroupId { get; set; }

        /// <summary>
        /// Gets or sets the name of the group.
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Gets or sets the report identifier.
        /// </summary>
        public int ReportId { get; set; }

        /// <summary>
        /// Gets or sets the name of the report.
        /// </summary>
        public string ReportName { get; set; }

        /// <summary>
        /// Gets or sets the report filter URL.
        /// </summary>
        public string ReportFilterUrl { get; set; }

        /// <summary>
        /// container for Vendor dashboard flag.
        /// </summary>
        public bool VendorDashboardFlag { get; set; }

        #endregion
    }
}
