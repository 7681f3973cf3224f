namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's billing settings (BillingConfigController, prefix "billing") and of a
    /// user's billing settings (UsersController, prefix "panel-users"). A {placeholder} is filled by the
    /// client's parameter of that name.
    /// </summary>
    public static class BillingConfigController
    {
        public const string AddOrUpdateBillingConfig = "billing/billing-config";
        public const string UpdateBillingConfig = "billing/billing-config/{billingconfigId}";
        public const string GetBillingConfig = "billing/billing-config";
        public const string SetBillingStatus = "billing/billing-config/billing-status/{status}";
        public const string SetTaxStatus = "billing/billing-config/tax-status/{status}";
        public const string SetGatewaysStatus = "billing/billing-config/gateway-status/{status}";
        public const string UpdateCurrencyConfig = "billing/billing-config/currency-config";
        public const string GetCurrencyConfig = "billing/billing-config/currency-config";
        public const string GetUserBillingConfig = "panel-users/{userId}/user-billing-config";
        public const string GetUserPurchaseAndCreditLimit = "panel-users/{userId}/purchase-limit";
        public const string UpdateUserBillingConfig = "panel-users/{userId}/user-billing-config";
        public const string GetRecurringDurationList = "billing/recurring-durations/{recurringType}";
        public const string GetRecurringDurationDetails = "billing/recurring-durations/{recurringDurationId}";
        public const string AddRecurring = "billing/recurring-durations";
        public const string UpdateRecurring = "billing/recurring-durations/{recurringDurationId}";
        public const string DeleteRecurring = "billing/recurring-durations/{recurringDurationId}";
        public const string GetItemRecurringDurations = "billing/item-recurring-durations/{sourceItemId}/type-name/{sourceItemType}";
    }
}
