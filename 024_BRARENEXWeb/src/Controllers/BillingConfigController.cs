using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Filters;
using BRARENEX.Web.Models.Account;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Currency;
using BRARENEX.Web.Models.Gateway;
using BRARENEX.Web.Models.PartnerCompany;
using BRARENEX.Web.Models.Permission;
using BRARENEX.Web.Helpers;
using BRARENEX.Web.Models.Shared;
using HC.Common.HC.BillingConfiguration;
using HC.CustomException;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using HC.Common.Constants;
using HC.Common.Enums;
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
            var response = (GeneralConfiguration)_billingConfigServiceClient.GetBillingConfigWithDefaultCurrency(LanguageId);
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
            var response = _billingConfigServiceClient.SetBillingConfiguration(LanguageId, billingConfig.objJsonConvert<GeneralConfiguration>());

            if (!ModelState.IsValid)
                return Json(ModelState.AsKendoGridResult().Errors);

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
            var response = (GeneralConfiguration)_billingConfigServiceClient.GetBillingConfigWithDefaultCurrency(LanguageId);
           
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
            var response = _billingConfigServiceClient.SetBillingStatus(Convert.ToBoolean(status));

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
            var response = _billingConfigServiceClient.SetGatewaysStatus(Convert.ToBoolean(status));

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
            var response = _billingConfigServiceClient.SetTaxStatus(Convert.ToBoolean(status));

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
            var response = _currenciesServiceClient.GetLogicalCurrencies(LanguageId).objCopyTo<List<CurrencyConfig>, List<BillingConfigCurrencyModel>>();
            var list = response.Select(s =>s.objCopyTo<BillingConfigCurrencyModel, CurrenciesModel>()).ToList();

            var currenciesDataSoruce= new CurrenciesModel { Currencies = list };
            return View(currenciesDataSoruce);
        }

        /// <summary>
        /// Updates the currency configuration.
        /// </summary>
        /// <param name="currencyConfigModel">The currency configuration model.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult UpdateCurrencyConfig(BillingConfigCurrencyModel currencyConfigModel)
        {
            var response = _billingConfigServiceClient.ConfigCurrency(currencyConfigModel.objCopyTo<BillingConfigCurrencyModel, CurrencyConfig>());
            var isSuccessful = response > 0;

            var isActive = this.Resource("Sys-Active");
            var isDisActive = this.Resource("Sys-DisActive");

            var isActiveStatus = isSuccessful ? isActive : isDisActive;
            var log = String.Format(this.Resource("Sys-LogModify", currencyConfigModel.Currency, isActiveStatus));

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
            var response = _billingConfigServiceClient.UpdateUserBillingConfig(userBillingConfig.objJsonConvert<UpdateUserBillingSettingsData>());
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
            var response = _billingConfigServiceClient.GetRecurringDurations();
            var durations = response.Select(recurrings => new AyncComboboxDataOptionModel { value = recurrings.DurationDays.ToString(), text = recurrings.DurationType }).ToList();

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
            var responseData = _billingConfigServiceClient.RecurringDurationSearch(recurringDurationsSearchModel.objJsonConvert<RecurringDurationsSearchData>());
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
            var response = _billingConfigServiceClient.SetRecurringDetail(recurringDurationModel.objJsonConvert<RecurringDurationData>());
            var log = recurringDurationModel.FromJsonString() ? String.Format(this.Resource("Engine-RecurringManager"), recurringDurationModel.DurationType) : String.Format(this.Resource("Engine-RecurringManager"), this.Resource("Sys-New"));
            if (response)
                SaveLog(recurringDurationModel.FromJsonString() ? LogTypes.Update : LogTypes.Add, log);
            return Json(ModelState.AsKendoGridResult());
        }

        /// <summary>
        /// Deletes the recurring.
        /// </summary>
        /// <param name="recurringDurationId">The recurring duration identifier.</param>
        /// <returns></returns>
        public ActionResult DeleteRecurring(int recurringDurationId)
        {
            var response = _billingConfigServiceClient.DeleteRecurringDuration(recurringDurationId);
            var log = String.Format(this.Resource("Engine-RecurringManager"), this.Resource("Sys-Delete"));
            if (response)
                SaveLog(LogTypes.Delete, log);
            return Json(this.objJsonResult(response).AsKendoGridResult(), JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region RecurringResources

        /// <summary>
        /// Gets the item recurring durations.
        /// </summary>
        /// <param name="sourceItemId">The source item identifier.</param>
        /// <param name="sourceItemType">Type of the source item.</param>
        /// <returns></returns>
        public JsonResult GetItemRecurringDurations(int sourceItemId, string sourceItemType)
        {
            var Recurrings = _billingConfigServiceClient.GetItemRecurringDurations(sourceItemId, sourceItemType);
            var durations = new List<AyncComboboxDataOptionModel>() { new AyncComboboxDataOptionModel() { value = "null", text = Resource("Sys-ChooseItem") } };
            if (Recurrings != null && Recurrings.Any())
                durations = Recurrings.Select(recurrings => new AyncComboboxDataOptionModel { value = recurrings.DurationId.ToString(), text = recurrings.DurationName }).ToList();
            return Json(durations, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #endregion




    }
}
