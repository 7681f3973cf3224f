using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for Office 365 subscriptions; the write calls also take the organization the
    /// subscription belongs to.
    /// </summary>
    public interface IO365SubscriptionTransaction
    {
        /// <summary>
        /// The id of the user the transaction works for.
        /// </summary>
        int UserId { get; set; }

        SubscriptionListDto ListO365Subscription(SubscriptionSearchDto o365Subscription);
        SubscriptionListDto AddNewO365Subscription(SubscriptionListDto subListDto, O365OrganizationDto orgInfo);
        StatusDto UpdateO365Subscription(SubscriptionDto subDto, O365OrganizationDto orgInfo);
        SubscriptionDto GetO365SubscriptionDetails(int subscriptionId);
        StatusDto UpdateO365SubscriptionActivationStatus(SubscriptionStatusDto subStatusDto, O365OrganizationDto orgInfo);
        /// <summary>
        /// Refreshes stored subscriptions for one organization, identified only by its id.
        /// </summary>
        StatusDto UpdateCustomerSubscriptionsDb(int organizationId);

        /// <summary>
        /// The subscription SKUs: every offer kept, with the package it is sold as.
        /// </summary>
        System.Collections.Generic.List<O365SubscriptionSkuDto> GetAllSubscriptionSkus();

        System.Collections.Generic.IEnumerable<BRARENEX.DAL.usp_GetO365Subscription_Result> GetAllByOrganizationId(int organizationId);

        bool DeleteRange(System.Collections.Generic.IEnumerable<BRARENEX.DAL.usp_GetO365Subscription_Result> subscriptions);
    }
}
