/*
 * Holds the criteria and sort settings for a billing filter report search, along with the page
 * title and breadcrumb list, on top of TemplateModel's members. It repeats the filter fields of
 * AddBillingFilterReportModel.
 */
using System;
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Reports
{
    public class BillingFilterReportSearchModel : TemplateModel
    {
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        public int BillingReportGroupId { get; set; }
        public int UserBillingReportId { get; set; }
        public string UserName { get; set; }

        public int IsDisabled { get; set; }
        public DateTime InvoicesDueSince { get; set; }
        public decimal WalletAmount { get; set; }
        public string WalletAmountOperator { get; set; }
        public string ReportName { get; set; }
        public string FilterUrl { get; set; }
        /// <summary>
        /// Starts true, unlike the other flags.
        /// </summary>
        public bool IsEdit { get; set; } = true;
        public string Title { get; set; }
        /// <summary>
        /// Has no initializer, so it is null until a caller assigns a list.
        /// </summary>
        public List<String> BredCrums { get; set; }
    }
}
