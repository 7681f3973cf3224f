/*
 * Groups filter fields for a payment search with the paging fields inherited from PaginationModel;
 * it only stores values and runs no logic.
 */
using System;
using BRARENEX.Web.Models.Shared;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Payment
{
    public class PaymentSearchModel : PaginationModel
    {
        public string CardNumber { get; set; }
        /// <summary>
        /// Int ids default to 0, so an unbound UserId, PaymentId, GroupId or ReportId reads as 0,
        /// not null.
        /// </summary>
        public int UserId { get; set; }
        public int PaymentId { get; set; }
        public bool hFlag { get; set; }
        /// <summary>
        /// Nullable, so null stays apart from true and false, unlike the plain bool flags here,
        /// which default to false.
        /// </summary>
        public Nullable<bool> IsDeleted { get; set; }
        public string ChequeNo { get; set; }
        public string UserName { get; set; }
        public string AccountNo { get; set; }
        public string BName { get; set; }
        public bool IncludeUsersPayments { get; set; }
        public string PaymentType { get; set; }
        /// <summary>
        /// Both date bounds are nullable, so an unset bound stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> ToDate { get; set; }
        public Nullable<System.DateTime> FromDate { get; set; }
        public string Flag { get; set; }
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public int ReportId { get; set; }
        public string ReportName { get; set; }
        public bool BillingDashboardFlag { get; set; }
    }
}
