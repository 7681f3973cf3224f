using System.Web;
using System.Web.Mvc.Async;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// Owner-side totals toward child accounts; inherits the status fields of StatusDto like every
    /// report shape here.
    /// </summary>
    public class OwnerbillingStatsTowardChildsDto : StatusDto
    {

        public int TotalRecievableItems { get; set; }
        public decimal TotalRecievableAmount { get; set; }
        public decimal TotalTaxesOnRecievableAmount { get; set; }
        public decimal TotalSoldSubscriptionsAmount { get; set; }

        public decimal TotalReceipts { get; set; }

        public decimal TotalSalesAmount { get; set; }

        public decimal CustomersWalletAmount { get; set; }
        /// <summary>
        /// The owner's own usage and its child partners' over the last hour and the last half hour.
        /// </summary>
        public PartnerStatsDto HourStats { get; set; } = new PartnerStatsDto();
        public PartnerStatsDto HalfHourStats { get; set; } = new PartnerStatsDto();
    }
}
