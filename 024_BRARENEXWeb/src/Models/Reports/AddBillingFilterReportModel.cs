/*
 * Holds one billing filter report's settings: the user, group and report ids, the due-date and
 * wallet-amount criteria, and display flags, added to what TemplateModel carries.
 */
using System;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Reports
{
    public class AddBillingFilterReportModel : TemplateModel
    {
        public int UserId { get;set; }
        public string UserName { get; set; }
        public int BillingReportGroupId { get; set; }
        public int UserBillingReportId { get; set; }
        public int IsDisabled { get; set; }
        public DateTime InvoicesDueSince { get; set; }
        public decimal WalletAmount { get; set; }
        public string WalletAmountOperator { get; set; }
        public string ReportName { get; set; }
        public string FilterUrl { get; set; }
        /// <summary>
        /// Defaults to true, so a newly built model reads as an edit until set false.
        /// </summary>
        public bool IsEdit { get; set; } = true;
        public bool MonthlyFlag { get; set; }
        public bool IsRecentFilterReport { get; set; }

    }
}
