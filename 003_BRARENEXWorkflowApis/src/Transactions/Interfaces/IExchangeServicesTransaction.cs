/*
 * Declares the scheduled Exchange tasks and the resource sync.
 */
using BRARENEX.Workflow.Apis.Models.Shared;


namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExchangeServicesTransaction
    {
        StatusDto ExchangeServiceTasks();
        /// <summary>
        /// The defaults are taken at each call site, so callers that omit them pass false and 0.
        /// </summary>
        StatusDto SyncExchangeResources(int apiUserId, bool logging = false, int orgId = 0);
    }
}
