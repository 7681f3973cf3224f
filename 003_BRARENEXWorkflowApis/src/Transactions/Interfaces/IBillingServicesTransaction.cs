using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Batch billing runs started by an API user.
    /// </summary>
    public interface IBillingServicesTransaction
    {
        StatusDto ProcessIaasBucketBilling(int apiUserId);
        StatusDto PerformBillingOperations(int apiUserId);
        /// <summary>
        /// A userId of 0 is the value used when the caller leaves it out.
        /// </summary>
        StatusDto ResumeLifeCycle(int apiUserId, int userId = 0);

        #region Billing steps (the scheduled billing run calls them in this order; an apiUserId of 0 runs them for every owner)
        StatusDto GenerateInvoices(int apiUserId = 0);
        StatusDto DisableFreezeItems(int apiUserId = 0);
        StatusDto MarkOverDueInvoices(int apiUserId = 0);
        StatusDto ChargeOverDueInvoices(int apiUserId = 0);
        StatusDto AddCharges(int apiUserId = 0);
        #endregion
    }
}
