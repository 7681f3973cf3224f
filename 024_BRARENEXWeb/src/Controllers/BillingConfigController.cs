using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Currency;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Attributes.ActionFilter;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The signed-in owner's billing settings through the back end's billing routes: billing, tax and gateways on
    /// or off, its currencies, its recurring durations and a user's credit limit and discount.
    /// </summary>
    public partial class BillingConfigController : BaseController
    {
        #region "Fields"
        private readonly BillingConfigServiceClient _billingConfigServiceClient;
        private readonly CurrenciesServiceClient _currenciesServiceClient;
        #endregion

        #region "Constructor"
        /// <summary>
        /// Initializes a new instance of the <see cref="BillingConfigController" /> class.
        /// </summary>
        public BillingConfigController()
        {
            _billingConfigServiceClient = new BillingConfigServiceClient();
            _currenciesServiceClient = new CurrenciesServiceClient();
        }
        #endregion

        #region "Actions"

        #region Billing Config and Stats

        /// <summary>
        /// Billing configurations index: whether billing, tax and gateways are on, and the currencies.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult Index()
        {
            var config = _billingConfigServiceClient.GetBillingConfig() ?? new BillingConfigModel();
            var currency = _billingConfigServiceClient.GetCurrencyConfig() ?? new BillingConfigCurrencyModel();
            currency.Currencies = _currenciesServiceClient.GetAllCurrencies(new CurrencySearchModel()) ?? new CurrenciesModel();
            currency.Currencies.Currencies = currency.Currencies.Currencies ?? new List<CurrencyModel>();
            ViewBag.Currency = currency;
            ViewBag.StatusMessage = TempData["BillingStatus"];
            return View("Index", config);
        }

        #endregion

        #region Billing Activation

        /// <summary>
        /// Sets the billing status.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SetBillingStatus(String status)
        {
            _billingConfigServiceClient.SetBillingStatus(Convert.ToBoolean(status).ToString());
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Sets the gateways status.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SetGatewaysStatus(String status)
        {
            _billingConfigServiceClient.SetGatewaysStatus(Convert.ToBoolean(status).ToString());
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Sets the tax status.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SetTaxStatus(String status)
        {
            _billingConfigServiceClient.SetTaxStatus(Convert.ToBoolean(status).ToString());
            return RedirectToAction("Index");
        }
        #endregion

        #region Currency Config

        /// <summary>
        /// Updates the currency configuration.
        /// </summary>
        /// <param name="currencyConfigModel">The currency configuration model.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult UpdateCurrencyConfig(BillingConfigCurrencyModel currencyConfigModel)
        {
            _billingConfigServiceClient.UpdateCurrencyConfig(currencyConfigModel);
            TempData["BillingStatus"] = Localizer.T("billing", "CurrencySaved");
            return RedirectToAction("Index");
        }
        #endregion

        #region  User Settings

        /// <summary>
        /// A user's credit limit and default discount.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult UserBillingSettings(Int32 userId)
        {
            var settings = _billingConfigServiceClient.GetUserBillingConfig(userId) ?? new UpdateUserBillingSettingsModel();
            settings.UserId = userId;
            return View(settings);
        }

        /// <summary>
        /// Updates the user billing configuration.
        /// </summary>
        /// <param name="userBillingConfig">The user billing configuration.</param>
        /// <returns></returns>
        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult UpdateUserBillingConfig(UpdateUserBillingSettingsModel userBillingConfig)
        {
            if (!ModelState.IsValid)
            {
                return View("UserBillingSettings", userBillingConfig);
            }
            _billingConfigServiceClient.UpdateUserBillingConfig(userBillingConfig);
            TempData["BillingStatus"] = Localizer.T("billing", "UserBillingSaved");
            return RedirectToAction("Index");
        }
        #endregion

        #region RecurringManager

        /// <summary>
        /// The owner's recurring durations of items and adding one.
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.List)]
        public ActionResult RecurringManagerIndex()
        {
            var durations = _billingConfigServiceClient.GetRecurringDurationList("item") ?? new RecurringDurationsModel();
            durations.RecurringDurations = durations.RecurringDurations ?? new List<RecurringDurationModel>();
            return View(durations);
        }

        /// <summary>
        /// Adds the recurring duration; one the back end refuses (no name, no months) is shown with its reason.
        /// </summary>
        /// <param name="recurringDurationModel">The recurring duration model.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SetRecurringDetail(RecurringDurationModel recurringDurationModel)
        {
            recurringDurationModel.RecurringType = "item";
            var added = string.IsNullOrWhiteSpace(recurringDurationModel.DisplayName) || recurringDurationModel.Months <= 0
                ? null
                : _billingConfigServiceClient.AddRecurring(recurringDurationModel);
            TempData["RecurringStatus"] = added == null ? Localizer.T("billing", "RecurringRequired") : null;
            return RedirectToAction("RecurringManagerIndex");
        }

        /// <summary>
        /// Deletes the recurring.
        /// </summary>
        /// <param name="recurringDurationId">The recurring duration identifier.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult DeleteRecurring(int recurringDurationId)
        {
            _billingConfigServiceClient.DeleteRecurring(recurringDurationId);
            return RedirectToAction("RecurringManagerIndex");
        }
        #endregion

        #region RecurringResources

        /// <summary>
        /// Gets the item recurring durations, for the recurring duration combobox of the sold plan page (which
        /// names the item itemid and itemtype).
        /// </summary>
        /// <param name="itemId">The source item identifier.</param>
        /// <param name="itemType">Type of the source item.</param>
        /// <returns></returns>
        public JsonResult GetItemRecurringDurations(int itemId, string itemType)
        {
            var recurrings = _billingConfigServiceClient.GetItemRecurringDurations(itemId, itemType)?.RecurringDurations;
            var durations = new List<AyncComboboxDataOptionModel>() { new AyncComboboxDataOptionModel() { Value = "null", DisplayName = Localizer.T("billing", "ChooseItem") } };
            if (recurrings != null && recurrings.Any())
                durations = recurrings.Select(recurring => new AyncComboboxDataOptionModel { Value = recurring.RecurringDurationId.ToString(), DisplayName = recurring.RecurringDuration }).ToList();
            return Json(durations, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #endregion
    }
}
