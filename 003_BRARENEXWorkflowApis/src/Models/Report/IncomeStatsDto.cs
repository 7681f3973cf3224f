/*
 * Carries income report figures beside whatever StatusDto supplies: decimal totals for invoices,
 * revenue, income due, payments received, subscriptions and taxes, plus lists of BillingReports
 * entities and invoice statuses.
 */
using System.Collections.Generic;
using BRARENEX.DAL.Entities;
#region Usings
using System.Web;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;
#endregion

namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class IncomeStatsDto : StatusDto
    {
        #region Properties
        public decimal TotalInvoiceAmounts { get; set; }
        public decimal TotalRevenue { get; set; }
        public decimal IncomeDue { get; set; }
        public decimal TotalPaymentsReceived { get; set; }
        public int TotalSubscriptionsCount { get; set; }
        public decimal TotalSubscriptionsAmount { get; set; }
        public decimal TotalTaxes { get; set; }
        #endregion
        /// <summary>
        /// Neither list has an initializer, so each stays null until a caller assigns one.
        /// </summary>
        public List<BillingReports> BillingReports { get; set; }
        public List<InvoiceStatusDto> InvoiceStatus { get; set; }
    }
}
