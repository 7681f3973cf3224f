/*
 * Data shapes for a billing report split by period: a per-resource row holding totals and its list
 * of period entries, and a period entry holding an amount, a text label and a billing id.
 */
using BRARENEX.DAL.Entities;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc.Async;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class BiilingStatsDurationWiseDto : StatusDto
    {
        public int UserId { get; set; }
        public string ResourceName { get; set; }
        public string ResourceDisplayName { get; set; }
        public List<BiilingStateDurationDto> BiilingStats { get; set; }
        public int TotalHits { get; set; }
        public int Initial { get; set; }
        public BillingReports ParentInvoice { get; set; }
        public DateTime Date { get; set; }
        public int Day { get; set; }
        public int BillingId { get; set; }
        public decimal BillingAmount { get; set; }
        public string BillingName { get; set; }
    }


    public class BiilingStateDurationDto
    {
        public Decimal Amount { get; set; }
        public string DateText { get; set; }
        public int BillingId { get; set; }
        /// <summary>
        /// Points back to a row of the other class, so a period entry and its row can refer to each
        /// other.
        /// </summary>
        public BiilingStatsDurationWiseDto BillingStatsDurationWiseData { get; set; }
    }

}
