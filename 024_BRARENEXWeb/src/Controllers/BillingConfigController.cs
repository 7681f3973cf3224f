using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Currency;
using BRARENEX.Web.Models.Gateway;
using BRARENEX.Web.Models.Permission;
using BRARENEX.Web.Models.Shared;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Attributes.ActionFilter;

namespace BRARENEX.Web.Controllers
{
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
        /// Configures the billing.
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ConfigureBilling()
        {
            var response = _billingConfigServiceClient.GetBillingConfig() ?? new BillingConfigModel();
            ConfigureBilling_Init(response);

            return View();
        }

        /// <summary>
        /// Sets the billing configuration.
        /// </summary>
        /// <param name="billingConfig">The billing configuration.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SetBillingConfiguration(BillingConfigModel billingConfig)
        {
            if (!ModelState.IsValid)
                return Json(ModelState.AsKendoGridResult().Errors);

            var response = _billingConfigServiceClient.AddOrUpdateBillingConfig(billingConfig);
            if (!response.IsSuccess)
            {
                ModelState.AddModelError(response.ErrorCode, response.ErrorDesc);
                return Json(ModelState.AsKendoGridResult().Errors);
            }

            return RedirectToAction("Index", new { Message = "AddSuccessfully" });
        }

        /// <summary>
        /// Billing configurations index.
        /// </summary>
        /// <returns></returns>
        [ValidateRights("BillingConfig-AddOrUpdateBillingConfig", PermissionActions.Logout)]
        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult Index()
        {
            var response = _billingConfigServiceClient.GetBillingConfig() ?? new BillingConfigModel();
           
            return View("ConfigureBilling",response);
        }

        /// <summary>
        /// Billings the stats.
        /// </summary>
        /// <returns></returns>
        public ActionResult BillingStats()
        {
            ViewBag.Title = this.Resource("Engine-BillingStats");
            return View();
        }

        #endregion

        #region Billing Activation 

        /// <summary>
        /// Billings the config.
        /// </summary>
        /// <returns></returns>
        public ActionResult BillingConfig()
        {            
            BillingConfigData(ConfigEnum.Config);
            return View();
        }

        /// <summary>
        /// Sets the billing status.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SetBillingStatus(String status)
        {
            var response = _billingConfigServiceClient.SetBillingStatus(Convert.ToBoolean(status).ToString())?.BillingEnabled == true;

            var isActive = this.Resource("Sys-Active");
            var isDisActive = this.Resource("Sys-DisActive");

            var isActiveStatus = response ? isActive :isDisActive;
            var log = String.Format(this.Resource("Sys-LogModify",Resource("Engine-Billing"), isActiveStatus ));

            SaveLog(LogTypes.Update, log);




            return RedirectToAction("BillingStats");
        }

        /// <summary>
        /// Sets the gateways status.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SetGatewaysStatus(String status)
        {
            var response = _billingConfigServiceClient.SetGatewaysStatus(Convert.ToBoolean(status).ToString())?.GatewayEnabled == true;

            var isActive = this.Resource("Sys-Active");
            var isDisActive = this.Resource("Sys-DisActive");

            var isActiveStatus = response ? isActive : isDisActive;
            var log = String.Format(this.Resource("Sys-LogModify", Resource("Engine-Gateways"), isActiveStatus));

            SaveLog(LogTypes.Update, log);
            return RedirectToAction("BillingStats");
        }

        /// <summary>
        /// Sets the tax status.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SetTaxStatus(String status)
        {
            var response = _billingConfigServiceClient.SetTaxStatus(Convert.ToBoolean(status).ToString())?.TaxEnabled == true;

            var isActive = this.Resource("Sys-Active");
            var isDisActive = this.Resource("Sys-DisActive");

            var isActiveStatus = response ? isActive : isDisActive;
            var log = String.Format(this.Resource("Sys-LogModify", Resource("Engine-Tax"), isActiveStatus));

            SaveLog(LogTypes.Update, log);
            return RedirectToAction("BillingStats");
        }

        #endregion

        #region Currency Config
        /// <summary>
        /// Currencies the configurations.
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult CurrencyConfigurations()
        {
            var response = _currenciesServiceClient.GetLogicalCurrencies(LanguageId).objCopyTo<List<BillingConfigCurrencyModel>, List<BillingConfigCurrencyModel>>();
            // the owner's stored currency settings, with the currencies they are chosen from
            var currencyConfig = response.First();

            return View(currencyConfig);
        }

        /// <summary>
        /// Updates the currency configuration.
        /// </summary>
        /// <param name="currencyConfigModel">The currency configuration model.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult UpdateCurrencyConfig(BillingConfigCurrencyModel currencyConfigModel)
        {
            var response = _billingConfigServiceClient.UpdateCurrencyConfig(currencyConfigModel);
            var isSuccessful = response?.ErrorCode == null;

            var isActive = this.Resource("Sys-Active");
            var isDisActive = this.Resource("Sys-DisActive");

            var isActiveStatus = isSuccessful ? isActive : isDisActive;
            var log = String.Format(this.Resource("Sys-LogModify", currencyConfigModel.DefaultCurrency, isActiveStatus));

            SaveLog(LogTypes.Update, log);

            return Json(this.objJsonResult(isSuccessful));
        }
        #endregion

        #region  User Settings

        /// <summary>
        /// Users the config.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult UserBillingSettings(Int32 userId)
        {
            UserBillingSettings_Init(userId);
            return View();
        }

        /// <summary>
        /// Updates the user billing configuration.
        /// </summary>
        /// <param name="userBillingConfig">The user billing configuration.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult UpdateUserBillingConfig(UpdateUserBillingSettingsModel userBillingConfig)
        {
            var response = _billingConfigServiceClient.UpdateUserBillingConfig(userBillingConfig);
            return Json(this.objJsonResult(response));
        }

        #endregion

        #region RecurringManager

        /// <summary>
        /// Gets the recurring durations.
        /// </summary>
        /// <param name="recurringType">Type of the recurring.</param>
        /// <returns></returns>
        public JsonResult GetRecurringDurations(string recurringType)
        {
            var response = _billingConfigServiceClient.GetRecurringDurationList(recurringType)?.RecurringDurations ?? new List<RecurringDurationModel>();
            var durations = response.Select(recurrings => new AyncComboboxDataOptionModel { Value = recurrings.Months.ToString(), DisplayName = recurrings.DisplayName }).ToList();

            return Json(durations, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Recurle manager.
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.List)]
        public ActionResult RecurringManagerIndex()
        {
            ViewBag.Title = this.Resource("Engine-RecurringManager");

            var recurringDurationSearchModel = new RecurringDurationsSearchModel { StatusId = (int)ActivationStatus.NotActivated };
            ViewBag.SearchModel = recurringDurationSearchModel;

            return View();
        }

        /// <summary>
        /// Lists the recurring.
        /// </summary>
        /// <param name="recurringDurationsSearchModel">The recurring durations search model.</param>
        /// <returns></returns>
        public PartialViewResult ListRecurring(RecurringDurationsSearchModel recurringDurationsSearchModel)
        {
            var responseData = _billingConfigServiceClient.GetRecurringDurationList("item");
            return PartialView("_ListRecurring", responseData);
        }

        /// <summary>
        /// Adds the recurring.
        /// </summary>
        /// <param name="recurringDurationModel">The recurring duration model.</param>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddRecurring(RecurringDurationModel recurringDurationModel)
        {
            return View(recurringDurationModel);
        }

        /// <summary>
        /// Adds the recurring.
        /// </summary>
        /// <param name="recurringDurationModel">The recurring duration model.</param>
        /// <returns></returns>
        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SetRecurringDetail(RecurringDurationModel recurringDurationModel)
        {
            var response = recurringDurationModel.FromJsonString() ? _billingConfigServiceClient.UpdateRecurring(recurringDurationModel)?.ErrorCode == null : _billingConfigServiceClient.AddRecurring(recurringDurationModel)?.RecurringDurationId > 0;
            var log = recurringDurationModel.FromJsonString() ? String.Format(this.Resource("Engine-RecurringManager"), recurringDurationModel.DisplayName) : String.Format(this.Resource("Engine-RecurringManager"), this.Resource("Sys-New"));
            if (response)
                SaveLog(recurringDurationModel.FromJsonString() ? LogTypes.Update : LogTypes.Add, log);
            else
                ModelState.AddModelError("DisplayName", Resource("RecurringRequired"));
            return Json(ModelState.AsKendoGridResult());
        }

        /// <summary>
        /// Deletes the recurring.
        /// </summary>
        /// <param name="recurringDurationId">The recurring duration identifier.</param>
        /// <returns></returns>
        public ActionResult DeleteRecurring(int recurringDurationId)
        {
            var response = _billingConfigServiceClient.DeleteRecurring(recurringDurationId)?.ErrorCode == null;
            var log = String.Format(this.Resource("Engine-RecurringManager"), this.Resource("Sys-Delete"));
            if (response)
                SaveLog(LogTypes.Delete, log);
            return Json(this.objJsonResult(response).AsKendoGridResult(), JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region RecurringResources

        /// <summary>
        /// Gets the item recurring durations (the sold plan page's combobox names the item itemid and itemtype).
        /// </summary>
        /// <param name="sourceItemId">The source item identifier.</param>
        /// <param name="sourceItemType">Type of the source item.</param>
        /// <returns></returns>
        public JsonResult GetItemRecurringDurations([Bind(Prefix = "itemid")] int sourceItemId, [Bind(Prefix = "itemtype")] string sourceItemType)
        {
            var Recurrings = _billingConfigServiceClient.GetItemRecurringDurations(sourceItemId, sourceItemType)?.RecurringDurations;
            var durations = new List<AyncComboboxDataOptionModel>() { new AyncComboboxDataOptionModel() { Value = "null", DisplayName = Resource("Sys-ChooseItem") } };
            if (Recurrings != null && Recurrings.Any())
                durations = Recurrings.Select(recurrings => new AyncComboboxDataOptionModel { Value = recurrings.RecurringDurationId.ToString(), DisplayName = recurrings.RecurringDuration }).ToList();
            // as the drop-downs (AsyncCombobox) read their options
            return Json(new AyncComboboxDataModel { Data = durations }, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #endregion





        #region Helpers

        /// <summary>
        /// The page's settings: the owner's billing configuration as the page's model.
        /// </summary>
        private void ConfigureBilling_Init(BillingConfigModel response)
        {
            ViewBag.Title = Resource("Engine-ConfigureBilling");
            ViewData.Model = response;
        }

        /// <summary>
        /// The user's credit limit and default discount as the page's model.
        /// </summary>
        private void UserBillingSettings_Init(int userId)
        {
            var settings = _billingConfigServiceClient.GetUserBillingConfig(userId) ?? new UpdateUserBillingSettingsModel();
            settings.UserId = userId;
            ViewData.Model = settings;
        }

        /// <summary>
        /// The part of the owner's billing configuration the page shows: the switches (Config), or the currencies
        /// with the default and gateway currency (Currency).
        /// </summary>
        private void BillingConfigData(ConfigEnum config)
        {
            ViewBag.BillingConfig = _billingConfigServiceClient.GetBillingConfig() ?? new BillingConfigModel();
            if (config == ConfigEnum.Currency)
            {
                var currency = _billingConfigServiceClient.GetCurrencyConfig() ?? new BillingConfigCurrencyModel();
                currency.Currencies = _currenciesServiceClient.GetAllCurrencies(new CurrencySearchModel()) ?? new CurrenciesModel();
                ViewBag.Currency = currency;
            }
        }

        /// <summary>
        /// The id of the language the page is shown in: the back end's language of the page's
        /// culture (as the captions read it), else the first of its languages.
        /// </summary>
        private int LanguageId
        {
            get
            {
                var languages = new SettingsServiceClient().GetAllLanguages()?.Languages ?? new List<Models.Setting.LanguageModel>();
                var language = languages.FirstOrDefault(l => l.LanguageName == System.Web.HttpContext.Current.GetThreadCulture()) ?? languages.OrderBy(l => l.LanguageId).FirstOrDefault();
                return language?.LanguageId ?? 0;
            }
        }

        /// <summary>
        /// The billing caption of the key in the page's language, with the values put in its places.
        /// </summary>
        private string Resource(string key, params object[] args)
        {
            var text = Localizer.T("billing", key);
            return args.Length == 0 ? text : String.Format(text, args);
        }

        /// <summary>
        /// Writes a change made on the billing pages to the panel's log.
        /// </summary>
        private void SaveLog(LogTypes logType, string log)
        {
            LogHelper.Logger.Info("{0}: {1}", logType, log);
        }

        #endregion
    }
}
