/*
 * A user's billing position toward its owner: payable items, amounts and taxes, purchases,
 * payments, wallet and unbilled balances, plus hour and half-hour stats.
 */
using System.Web;
using System.Web.Mvc.Async;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class UserbillingStatsTowardOwnerDto : StatusDto
    {

        public int TotalPayableItems { get; set; }
        public decimal TotalPayableAmount { get; set; }
         
        public decimal TotalTaxesOnPayableAmount { get; set; }
        public decimal TotalPurchasedSubscriptionsAmount { get; set; }
        public decimal TotalPayments { get; set; }
        public decimal TotalPurchasedAmount { get; set; }

        public decimal WalletAmount { get; set; }

        public decimal TotalUnbilledAmount { get; set; }
        /// <summary>
        /// Both stats objects start as new instances, so a new object never has them null.
        /// </summary>
        public UserStatsDto HourStats { get; set; } = new UserStatsDto();
        public UserStatsDto HalfHourStats { get; set; } = new UserStatsDto();
    }
}
