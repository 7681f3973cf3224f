using System.ComponentModel;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// The unit the billing stats are walked in.
    /// </summary>
    public enum BillingStatsDuration
    {
        Hour = 1,
        Date = 2,
        Month = 3
    }

    /// <summary>
    /// The statuses of a billing report (an invoice).
    /// </summary>
    public enum BillingInvoiceStatus
    {
        [Description("Due")]
        Due = 1,
        [Description("Partially paid")]
        PartiallyPaid = 2,
        [Description("Paid")]
        Paid = 3,
        [Description("Cancelled")]
        Cancelled = 4,
        [Description("Charged back")]
        ChargeBack = 5
    }

    /// <summary>
    /// The filters a billing report splits its costs by.
    /// </summary>
    public enum BillingFilterType
    {
        [Description("Child users")]
        ChildUsers = 1,
        [Description("Owner's child users")]
        OwnerChildUsers = 2
    }
}
