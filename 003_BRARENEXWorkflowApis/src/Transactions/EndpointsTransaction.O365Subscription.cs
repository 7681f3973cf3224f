using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Office 365 subscriptions

        public IO365SubscriptionEndpoint O365Subscription => new O365SubscriptionEndpoint(this);

        /// <summary>
        /// The subscription calls, sent through the Office 365 endpoint of the organization's role with the role's
        /// partner account.
        /// </summary>
        private class O365SubscriptionEndpoint : IO365SubscriptionEndpoint
        {
            private readonly EndpointsTransaction _endpoints;

            public O365SubscriptionEndpoint(EndpointsTransaction endpoints)
            {
                _endpoints = endpoints;
            }

            public Office365BaseDto<bool> UpdateSubscriptionInO365(string subscriptionId, Office365SubscriptionPDto subscription, string msolUserName, string accessToken, string msolPassword)
            {
                var updated = _endpoints.Office365Tenant(subscription.OrgId, (endpoint, settings, customerId) => endpoint.UpdateOrganizationSubscription(new Office365SubscriptionUpdatePDto
                {
                    OrgId = subscription.OrgId,
                    TenantDomainName = subscription.TenantDomainName,
                    UserId = subscription.UserId,
                    SubscriptionMSOLId = subscriptionId,
                    Quantity = subscription.Quantity
                }));
                return updated != null && updated.Quantity == subscription.Quantity
                    ? new Office365BaseDto<bool> { Data = true, Result = CommonConstants.SuccessResult }
                    : new Office365BaseDto<bool> { Data = false, Result = Resources.Messages.Failure };
            }
        }

        #endregion
    }
}
