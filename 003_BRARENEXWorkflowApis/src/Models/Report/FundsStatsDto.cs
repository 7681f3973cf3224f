/*
 * Carries fund report figures beside whatever StatusDto supplies: invoice, tax, payment and
 * subscription totals, consumed, remaining and available funds, and two machine usage objects.
 */
#region Usings
using System.Web;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;
#endregion

namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class FundsStatsDto : StatusDto
    {
        #region Properties
        public decimal TotalInvoiceAmounts { get; set; }
        public decimal ConsumedFunds { get; set; }
        public decimal RemainingFunds { get; set; }
        public decimal TotalTaxes { get; set; }
        public decimal TotalPaymentsDone { get; set; }
        public int TotalSubscriptionsCount { get; set; }
        public decimal TotalSubscriptionsAmount { get; set; }
        #endregion
        public decimal AvailableFunds { get; set; }
        /// <summary>
        /// Both usage properties start as new instances, so they read as objects, not null, unless
        /// null is assigned.
        /// </summary>
        public MachineUsageDto InMachineVolume { get; set; } = new MachineUsageDto();
        public MachineUsageDto InMachineStorage { get; set; } = new MachineUsageDto();
    }
}
