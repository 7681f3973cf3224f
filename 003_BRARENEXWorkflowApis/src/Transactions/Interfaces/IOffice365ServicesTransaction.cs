using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Cloud subscription import and renewal notices.
    /// </summary>
    public interface IOffice365ServicesTransaction
    {
        /// <summary>
        /// Import the customer and Office365 subscription slist
        /// </summary>
        /// <param name="apiUserId">The API user identifier</param>
        /// <returns></returns>
        StatusDto SyncOffice365Resources(int apiUserId, bool logging = false, int orgId = 0);

        /// <summary>
        /// renewDays sets how far ahead of renewal a subscription must be to get a notice, for
        /// hosting account hostId.
        /// </summary>
        StatusDto SendSubscriptionRenewalNotifications(int hostId, int renewDays);
    }
}
