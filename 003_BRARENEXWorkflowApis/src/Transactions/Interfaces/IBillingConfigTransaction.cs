using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Billing settings for owners, plus each user's billing, credit, purchase limit and currency.
    /// </summary>
    public interface IBillingConfigTransaction
    {
        BillingConfigDto AddOrUpdateBillingConfig(BillingConfigDto billingConfig);
        BillingConfigDto GetBillingConfig(int ownerId);
        BillingSettingsDto GetUserBillingSettings(int userId);
        UserBillingConfigDto GetUserBillingConfig(int userId);
        UserBillingConfigDto GetUserBillingStateDurations(int userId);
        UserBillingCreditDto UpdateUserBillingConfig(UserBillingCreditDto userBillingConfig);
        PurchaseLimitDto GetUserPurchaseLimit(int userId);
        /// <summary>
        /// These three calls each switch one feature on or off for a single owner.
        /// </summary>
        BillingConfigDto SetBillingStatus(bool enabled, int ownerId);
        BillingConfigDto SetGatewaysStatus(bool enabled, int ownerId);
        BillingConfigDto SetTaxStatus(bool enabled, int ownerId);
        CurrencyConfigDto GetCurrencyConfig(int ownerId);
        CurrencyConfigDto UpdateCurrencyConfig(CurrencyConfigDto currencyConfig);
    }
}
