using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Constants;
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

            public Office365BaseDto<Office365SubscriptionPListDto> CreateBatchSubscriptionInO365(Office365SubscriptionPListDto subscriptions, string msolUserName, string accessToken, string msolPassword)
            {
                var added = _endpoints.Office365Tenant(subscriptions.OrgId, (endpoint, settings, customerId) => endpoint.AddOrganizationSubscription(new Office365OfferOrdersPDto
                {
                    OrgId = subscriptions.OrgId,
                    TenantDomainName = subscriptions.TenantDomainName,
                    UserId = subscriptions.UserId,
                    Subscriptions = subscriptions.Value
                }));
                if (added == null || added.Subscriptions == null)
                    return new Office365BaseDto<Office365SubscriptionPListDto> { Result = Resources.Messages.Failure };
                added.Subscriptions.ForEach(subscription => subscription.OrgId = subscriptions.OrgId);
                return new Office365BaseDto<Office365SubscriptionPListDto>
                {
                    Data = new Office365SubscriptionPListDto { OrgId = subscriptions.OrgId, TenantDomainName = subscriptions.TenantDomainName, UserId = subscriptions.UserId, Value = added.Subscriptions },
                    Result = CommonConstants.SuccessResult
                };
            }

            public Office365BaseDto<bool> UpdateSubscriptionActivationStatusInO365(string subscriptionId, Office365SubscriptionStatusPDto subscription, string msolUserName, string accessToken, string msolPassword)
            {
                bool active = subscription.CardStatus == (int)Office365SubscriptionStatus.Active;
                var updated = _endpoints.Office365Tenant(subscription.OrgId, (endpoint, settings, customerId) => endpoint.UpdateOrganizationSubscriptionStatus(new Office365SubscriptionStatusPDto
                {
                    OrgId = subscription.OrgId,
                    TenantDomainName = subscription.TenantDomainName,
                    UserId = subscription.UserId,
                    SubscriptionMSOLId = subscriptionId,
                    CardStatus = subscription.CardStatus,
                    IsActive = active
                }));
                return updated != null && updated.IsActive == active
                    ? new Office365BaseDto<bool> { Data = true, Result = CommonConstants.SuccessResult }
                    : new Office365BaseDto<bool> { Data = false, Result = Resources.Messages.Failure };
            }
        }

        #endregion
    }
}
