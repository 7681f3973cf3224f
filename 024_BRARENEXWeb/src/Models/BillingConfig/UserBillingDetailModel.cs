/*
 * Carries one user's billing state: their current balance, their unbilled subscription and usage
 * amounts, and their billing status and dates.
 */
using BRARENEX.Web.Models.Shared;
using System;
using System.Web;

namespace BRARENEX.Web.Models.BillingConfig
{
    public class UserBillingDetailModel : TemplateModel
    {
        public int UserId
        {
            get;
            set;
        }
        public decimal CurrentBalance
        {
            get;
            set;
        }
        public decimal UnbilledSubscriptionAmount
        {
            get;
            set;
        }
        public decimal UnbilledUsageAmount
        {
            get;
            set;
        }
        public string BillingStatus
        {
            get;
            set;
        }
        /// <summary>
        /// Both dates are nullable, so a user can have a status or a balance with no start date or
        /// billing date recorded.
        /// </summary>
        public DateTime? BillingStatusStartDate
        {
            get;
            set;
        }
        public DateTime? BillingDate
        {
            get;
            set;
        }
    }
}
