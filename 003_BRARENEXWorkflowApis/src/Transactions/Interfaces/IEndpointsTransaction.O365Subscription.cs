using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Office 365's side of an organization's subscriptions.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        IO365SubscriptionEndpoint O365Subscription { get; }
    }

    /// <summary>
    /// The subscription calls to Office 365: each reaches the tenant of the organization (OrgId) through the
    /// Office 365 endpoint of its role, and answers with its Result (CommonConstants.SuccessResult when done).
    /// </summary>
    public interface IO365SubscriptionEndpoint
    {
        /// <summary>
        /// Sets the subscription's quantity; Data tells whether Office 365 took it.
        /// </summary>
        Office365BaseDto<bool> UpdateSubscriptionInO365(string subscriptionId, Office365SubscriptionPDto subscription, string msolUserName, string accessToken, string msolPassword);

        /// <summary>
        /// Orders the subscriptions (Value) for the tenant; Data holds those Office 365 added, with the ids it gave them.
        /// </summary>
        Office365BaseDto<Office365SubscriptionPListDto> CreateBatchSubscriptionInO365(Office365SubscriptionPListDto subscriptions, string msolUserName, string accessToken, string msolPassword);

        /// <summary>
        /// Suspends the subscription or lifts its suspension, as its CardStatus asks; Data tells whether Office 365 did.
        /// </summary>
        Office365BaseDto<bool> UpdateSubscriptionActivationStatusInO365(string subscriptionId, Office365SubscriptionStatusPDto subscription, string msolUserName, string accessToken, string msolPassword);
    }
}
