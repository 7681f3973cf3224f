using BRARENEX.Web.Models.Shared;
using System.Web.Mvc;

using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Common.Helpers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every billing call here returns null regardless of input. Callers must null-check the result
    /// before reading currency, tax, limit or recurring-duration data.
    /// </summary>
    public class BillingConfigServiceClient : ServiceClientBase
    {
        /// <summary>
        /// This call returns a BillingConfigModel, while UpdateBillingConfig returns only a
        /// StatusModel. Code that switches between them must also change how it reads the result.
        /// </summary>
        public BillingConfigModel AddOrUpdateBillingConfig(BillingConfigModel billingConfigModel)
        {
            return null;
        }

        public StatusModel UpdateBillingConfig(BillingConfigModel billingConfigModel)
        {
            return null;
        }

        public BillingConfigModel GetBillingConfig()
        {
            return null;
        }


        public BillingConfigModel GetOwnerBillingConfig()
        {
            return null;
        }


        /// <summary>
        /// The billing, tax and gateway status setters take a free-form string that is never parsed
        /// here. Null, empty or unexpected values are accepted and all return null.
        /// </summary>
        public BillingConfigModel SetBillingStatus(string status)
        {
            return null;
        }

        public BillingConfigModel SetTaxStatus(string status)
        {
            return null;
        }

        public BillingConfigModel SetGatewaysStatus(string status)
        {
            return null;
        }

        public BillingConfigCurrencyModel UpdateCurrencyConfig(BillingConfigCurrencyModel currencyConfigModel)
        {
            return null;
        }

        public UpdateUserBillingSettingsModel GetUserBillingConfig(int userId)
        {
            return null;
        }

        public PurchaseLimitModel GetUserPurchaseAndCreditLimit(int userId)
        {
            return null;
        }

        public UserBillingConfigModel UpdateUserBillingConfig(UpdateUserBillingSettingsModel updateUserBillingCofig)
        {
            return null;
        }

        public BillingConfigCurrencyModel GetCurrencyConfig()
        {
            return null;
        }

        /// <summary>
        /// itemTypeName and sourceItemType are plain strings with no checks, so any spelling gives
        /// the same null result.
        /// </summary>
        public RecurringDurationsModel GetRecurringDurationList(string itemTypeName)
        {
            return null;
        }

        public RecurringDurationModel GetRecurringDurationDetails(int recurringDurationId)
        {
            return null;
        }

        public RecurringDurationModel AddRecurring(RecurringDurationModel recurringDuration)
        {
            return null;
        }

        public StatusModel UpdateRecurring(RecurringDurationModel recurringDuration)
        {
            return null;
        }

        public StatusModel DeleteRecurring(int recurringDurationId)
        {
            return null;
        }

        public ItemBillingDetailsModel GetItemRecurringDurations(int sourceItemId, string sourceItemType)
        {
            return null;
        }
    }
}
