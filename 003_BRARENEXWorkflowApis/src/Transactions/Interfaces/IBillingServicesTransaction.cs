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
    }
}
