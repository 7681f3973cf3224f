/*
 * Each method builds a request address from the configured service root and one route constant of
 * the billing configuration controller, then sends it to the back end and returns the answer,
 * typed by the method's return type. Most calls go through the HttpRequestHelper chain: Urlsetting
 * takes the address and, for writes, the model as body; HttpMethod picks the verb; Run sends the
 * request. AddOrUpdateBillingConfig instead uses the inherited SendStatus with the framework's own
 * HttpMethod. No state is kept between calls, so each method stands alone and the order of calls
 * is up to the caller. Ids that name the record to change are read from the model itself before
 * sending.
 */
using BRARENEX.Web.Models.Shared;
using System.Web.Mvc;

using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Reads and saves the billing settings (billing, tax and gateway status, currencies, a user's
    /// billing and purchase limits, recurring durations) on the back end.
    /// </summary>
    public class BillingConfigServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The only method here that goes through SendStatus; the whole model is posted and the
        /// back end's answer comes back as a BillingConfigModel rather than a status.
        /// </summary>
        public BillingConfigModel AddOrUpdateBillingConfig(BillingConfigModel billingConfigModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.AddOrUpdateBillingConfig);
            return SendStatus<BillingConfigModel>(System.Net.Http.HttpMethod.Post, url, billingConfigModel);
        }

        public StatusModel UpdateBillingConfig(BillingConfigModel billingConfigModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.UpdateBillingConfig);
            // The model must not be null, since its BillingConfigId is read to fill the
            // billingconfigId parameter before any request is made.
            url.AddParameter("billingconfigId", billingConfigModel.BillingConfigId);
            // A PUT carrying the whole model; unlike AddOrUpdateBillingConfig it returns only the
            // back end's status, not the saved config.
            return HttpRequestHelper<StatusModel, BillingConfigModel>.Instance.Urlsetting(url, billingConfigModel)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        /// <summary>
        /// A GET with no parameters; GetOwnerBillingConfig calls the same route and differs only by
        /// its flag.
        /// </summary>
        public BillingConfigModel GetBillingConfig()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.GetBillingConfig);
            return HttpRequestHelper<BillingConfigModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }


        public BillingConfigModel GetOwnerBillingConfig()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.GetBillingConfig);
            // The ownerBilling flag set to true is the one thing that makes this call differ from
            // GetBillingConfig.
            url.AddParameter("ownerBilling", true);
            return HttpRequestHelper<BillingConfigModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }


        /// <summary>
        /// The billing, tax and gateway status setters take a free-form string that is never parsed
        /// here; it goes in the path and the back end reads it.
        /// </summary>
        public BillingConfigModel SetBillingStatus(string status)
        {
            // The route and the status parameter alone carry the request: Urlsetting gets no body,
            // so this POST has none, and the answer is the whole config.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.SetBillingStatus);
            url.AddParameter("status", status);
            return HttpRequestHelper<BillingConfigModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Same shape as SetBillingStatus, on the tax route.
        /// </summary>
        public BillingConfigModel SetTaxStatus(string status)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.SetTaxStatus);
            url.AddParameter("status", status);
            return HttpRequestHelper<BillingConfigModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Same shape as SetBillingStatus, on the gateways route.
        /// </summary>
        public BillingConfigModel SetGatewaysStatus(string status)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.SetGatewaysStatus);
            url.AddParameter("status", status);
            return HttpRequestHelper<BillingConfigModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// A POST, not a PUT, and no parameter is added: the currency model sent as the body
        /// carries all the settings.
        /// </summary>
        public BillingConfigCurrencyModel UpdateCurrencyConfig(BillingConfigCurrencyModel currencyConfigModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.UpdateCurrencyConfig);
            return HttpRequestHelper<BillingConfigCurrencyModel, BillingConfigCurrencyModel>.Instance.Urlsetting(url, currencyConfigModel)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// The answer has the same type that UpdateUserBillingConfig takes, so a fetched value can
        /// be edited and sent straight back.
        /// </summary>
        public UpdateUserBillingSettingsModel GetUserBillingConfig(int userId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.GetUserBillingConfig);
            url.AddParameter("userId", userId);
            return HttpRequestHelper<UpdateUserBillingSettingsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// A GET for one user's purchase and credit limits, with the user named only by the userId
        /// parameter.
        /// </summary>
        public PurchaseLimitModel GetUserPurchaseAndCreditLimit(int userId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.GetUserPurchaseAndCreditLimit);
            url.AddParameter("userId", userId);
            return HttpRequestHelper<PurchaseLimitModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public UserBillingConfigModel UpdateUserBillingConfig(UpdateUserBillingSettingsModel updateUserBillingCofig)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.UpdateUserBillingConfig);
            // The user is taken from the model's UserId, so that field must be set; a null model
            // throws before the request is built.
            url.AddParameter("userId", updateUserBillingCofig.UserId);
            // Sent with PUT; the answer is a UserBillingConfigModel, a different type from the
            // settings model that was sent.
            return HttpRequestHelper<UserBillingConfigModel, UpdateUserBillingSettingsModel>.Instance.Urlsetting(url, updateUserBillingCofig)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        /// <summary>
        /// Reads the same model type that UpdateCurrencyConfig writes.
        /// </summary>
        public BillingConfigCurrencyModel GetCurrencyConfig()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.GetCurrencyConfig);
            return HttpRequestHelper<BillingConfigCurrencyModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// itemTypeName and sourceItemType are plain strings with no checks; they go in the path
        /// and the back end reads them.
        /// </summary>
        public RecurringDurationsModel GetRecurringDurationList(string itemTypeName)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.GetRecurringDurationList);
            // The argument is sent under the parameter name recurringType, not under its own name.
            url.AddParameter("recurringType", itemTypeName);
            return HttpRequestHelper<RecurringDurationsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public RecurringDurationModel GetRecurringDurationDetails(int recurringDurationId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.GetRecurringDurationDetails);
            // One duration, named by its id; the answer type is the single-duration model, not the
            // list.
            url.AddParameter("recurringDurationId", recurringDurationId);
            return HttpRequestHelper<RecurringDurationModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public RecurringDurationModel AddRecurring(RecurringDurationModel recurringDuration)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.AddRecurring);
            // A POST with the new duration as body; the answer is a duration model, not a status.
            return HttpRequestHelper<RecurringDurationModel, RecurringDurationModel>.Instance.Urlsetting(url, recurringDuration)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel UpdateRecurring(RecurringDurationModel recurringDuration)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.UpdateRecurring);
            // The duration to change is named by the model's own RecurringDurationId, so that id
            // must be set before calling.
            url.AddParameter("recurringDurationId", recurringDuration.RecurringDurationId);
            return HttpRequestHelper<StatusModel, RecurringDurationModel>.Instance.Urlsetting(url, recurringDuration)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel DeleteRecurring(int recurringDurationId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.DeleteRecurring);
            // A DELETE with no body; only the id parameter names what goes.
            url.AddParameter("recurringDurationId", recurringDurationId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public ItemBillingDetailsModel GetItemRecurringDurations(int sourceItemId, string sourceItemType)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, BillingConfigController.GetItemRecurringDurations);
            url.AddParameter("sourceItemId", sourceItemId);
            // Both the item id and its type are sent, so the same id under two item types gives
            // two separate lookups.
            url.AddParameter("sourceItemType", sourceItemType);
            return HttpRequestHelper<ItemBillingDetailsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }
}
