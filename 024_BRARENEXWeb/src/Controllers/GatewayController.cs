using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Common.HttpContext;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Models.Gateway;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class GatewayController : BaseController
    {
        private readonly GatewayServiceClient _gatewayClient;
        private readonly UsersServiceClient _userClient;
        private readonly SettingsServiceClient _settingsClient;
        private readonly BillingConfigServiceClient _billingConfigClient;

        public GatewayController()
        {

            this._gatewayClient = new GatewayServiceClient();
            this._userClient = new UsersServiceClient();
            this._settingsClient = new SettingsServiceClient();
            this._billingConfigClient = new BillingConfigServiceClient();
        }

        // GET: /Gateway/
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(bool isHtml = false)
        {
            ViewBag.IsHtml = isHtml;
            return View();            
        }
        public PartialViewResult ListGateways(GatewaySearchModel gatewaySearchModel)
        {
            int totalCount = 0;            
            gatewaySearchModel.StatusId = GetFilterIntValue(gatewaySearchModel.StatusId, Int32.MaxValue, 1);
            var result = _gatewayClient.ListGateways( gatewaySearchModel.PageSize, gatewaySearchModel.PageNumber, gatewaySearchModel.SortingName, gatewaySearchModel.SortingOrder, out totalCount,UserContext.PgSettings, gatewaySearchModel.UserName, gatewaySearchModel.FirstName, gatewaySearchModel.LastName, gatewaySearchModel.GatewayName, gatewaySearchModel.StatusId);


            datatablesModel = new DataTableModel()
            {
                sEcho = gatewaySearchModel.sEcho,
                iTotalRecords = totalCount,
                iTotalDisplayRecords = totalCount,
                aaData = new List<List<string>>()
            };
            foreach (GatewayModel gw in result)
            {
                datatablesModel.aaData.Add(new List<string>
                {
                    gw.GatewayName,
                    gw.GatewayTypeName,
                    gw.GatewayURLValue,
                    gw.CurrencyCode,
                    gw.StatusId==0?ApplicationStaticContent.Inactive:ApplicationStaticContent.Active,                    
                    GenerateEditIcon(gw.GatewayId.ToString(), !gw.IsSystemGateway, "Gateway", ApplicationStaticContent.Edit, "Gateway/EditGateway/")
                    + GenerateSettingsIcon(gw.GatewayId.ToString(), true, "GatewaySetting", ApplicationStaticContent.GatewaySetting)
                    + GenerateCustomizeGatewayIcon(gw.GatewayId.ToString(), !gw.IsSystemGateway, "Customize", ApplicationStaticContent.Customize)
                    + GenerateCommonDeleteActionIcon(gw.GatewayId.ToString(), (!gw.IsSystemGateway && gw.UserId>0))
                });
            }

            return PartialView("~/Views/Gateway/PartialViews/ListGateway.cshtml", datatablesModel);
        }

        public JsonResult GetUserGateways(int creditCardTypeId, int gatewayId = 0, int? isHtml = null)
        {
            int totalCount = 0;
            var result = _gatewayClient.GetUserGateways(UserContext.UserId, 1, 10, Examines.UserGatewayModel.CreditCardTypeId, "asc", out totalCount, creditCardTypeId);
            if (result != null && result.Count > 0)
            {
                result = result.OrderBy(x => x.GatewayId).ToList();

            }
            return base.Json(new {  Gateways = (result.Select(gw => new
            {

                gw.GatewayId,
                Name = gw.GatewayName,
            }).ToList()), Selectedgateway = gatewayId > 0 ? gatewayId : (result != null && result.Count > 0 ? result[0].GatewayId : 0) }, JsonRequestBehavior.AllowGet);
            
        }

        
        public PartialViewResult GetGatewaySettings(int gatewayId)
        {
            var result = _gatewayClient.GetGatewaySettings(gatewayId, UserContext.UserId);
            GatewayModel gateway = new GatewayModel();
            if (result != null && result.Count > 0)
            {

                gateway = new GatewayModel()
                {
                    GatewaySettings = result
                };

                return PartialView("~/Views/Gateway/PartialViews/_GatewaySettings.cshtml", gateway);
            }
            else
            {
                return PartialView("~/Views/Gateway/PartialViews/_GatewaySettings.cshtml", null);
            }
           
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult IntegratedGateways()
        {

            return View();
        }

        public PartialViewResult ListIntegratedGateways()
        {
            int totalCount = 0;
            var result = _gatewayClient.ListIntegratedGateways(UserContext.PgSettings, out totalCount);

            datatablesModel = new DataTableModel()
            {
                sEcho = 1,
                iTotalRecords = totalCount,
                iTotalDisplayRecords = totalCount,
                aaData = new List<List<string>>()
            };
            foreach (GatewayModel gw in result)
            {
                datatablesModel.aaData.Add(new List<string>
                {
                    gw.GatewayName,
                    gw.GatewayTypeName,
                    gw.GatewayURLValue,                    
                    gw.CurrencyCode,
                    gw.StatusId==0?ApplicationStaticContent.Inactive:ApplicationStaticContent.Active,                    
                    GenerateEditIcon(gw.GatewayId.ToString(), (gw.UserId > 0 || gw.IsSystemGateway == true), "Gateway", ApplicationStaticContent.Edit, "Gateway/EditGateway/", gw.GatewayId.ToString())
                    + GenerateSettingsIcon(gw.GatewayId.ToString(), true, "GatewaySetting", ApplicationStaticContent.GatewaySetting)
                    + GenerateCustomizeGatewayIcon(gw.GatewayId.ToString(), !gw.IsSystemGateway, "Customize", ApplicationStaticContent.Customize)
                    + GenerateIntegrateGatewayIcon(gw.GatewayId.ToString(),gw.UserId>0,"Integrate", ApplicationStaticContent.Integrate)
                    + GenerateGatewayConfigIcon(gw.GatewayId.ToString(),gw.UserId>0,"GatewayConfig", ApplicationStaticContent.GatewayConfig)
                    + GenerateGatewayCurrencySettingIcon(gw.GatewayId.ToString(),gw.UserId>0," GatewayCurrencySettings", ApplicationStaticContent.GatewayCurrencySetting)
                    + GenerateCommonDeleteActionIcon(gw.GatewayId.ToString(),gw.UserId>0)
                });
            }

            return PartialView("~/Views/Gateway/PartialViews/ListGateway.cshtml", datatablesModel);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult EditGateway(int gatewayId, bool htmlFlag = false)
        {
            Session["RefreshAccessTokenFlag"] = null;
            GatewayModel gatewayModel = this._gatewayClient.GetGateway(gatewayId, UserContext.PgSettings);
            var gatewayIntefaceLoginModeResult = _gatewayClient.GetGatewayInterfaceLoginMode();
            List<GatewaySettingModel> gatewaySettinglist = this._gatewayClient.GetGatewaySettings(gatewayId, UserContext.UserId);
            var gatewayPasswordConfigVariableModel = Mapper.Map(_gatewayClient.GetGatewayConfigVariables(gatewayId, UserContext.UserId, ApplicationStaticContent.PasswordConfigVariableId, UserContext.PgSettings));
            var gatewayUserNameConfigVariableModel = Mapper.Map(_gatewayClient.GetGatewayConfigVariables(gatewayId, UserContext.UserId, ApplicationStaticContent.UserNameConfigVariableId, UserContext.PgSettings));
            var gatewayPaymentAPIConfigVariableModel = Mapper.Map(_gatewayClient.GetGatewayConfigVariables(gatewayId, UserContext.UserId, ApplicationStaticContent.PaymentAPIConfigVariableId, UserContext.PgSettings));
            if (gatewaySettinglist != null)
            {
            gatewayModel = new GatewayModel()
            {
                GatewayId = gatewayModel.GatewayId,
                UserId = gatewayModel.UserId,
                GatewayCode = gatewayModel.GatewayCode,
                GatewayName = gatewayModel.GatewayName,
                GatewayTypeId = gatewayModel.GatewayTypeId,
                GatewayTypeName = gatewayModel.GatewayTypeName,
                CurrencyId = gatewayModel.CurrencyId,
                CurrencyCode = gatewayModel.CurrencyCode,
                GatewayURL = gatewayModel.GatewayURL,
                ConsoleURL = gatewayModel.ConsoleURL,
                MaximumRecurrences = gatewayModel.MaximumRecurrences,
                GatewayMode = gatewayModel.GatewayMode,
                GatewayLoginMode = gatewayModel.GatewayLoginMode,
                GatewayLoginModeList = gatewayIntefaceLoginModeResult,
                StatusId = gatewayModel.StatusId,
                GatewayTimeout = gatewayModel.GatewayTimeout,
                GatewayMaxLogin = gatewayModel.GatewayMaxLogin,
                GatewayPauseBetweenLogin = gatewayModel.GatewayPauseBetweenLogin,
                IsGatewaySupportCardProcessingAPI = gatewayModel.IsGatewaySupportCardProcessingAPI,
                StartDate = gatewayModel.StartDate,
                EndDate = gatewayModel.EndDate,
                TrialPeriod = gatewayModel.TrialPeriod,
                OptionalText = gatewayModel.OptionalText,
                TimeZoneLabel = gatewayModel.TimeZoneLabel,
                UTCOffset = gatewayModel.UTCOffset,
                EmailId = gatewayModel.EmailId,
                PhoneNumber = gatewayModel.PhoneNumber,
                PostBackURL = gatewayModel.PostBackURL,
                SupportedCurrencies = gatewayModel.SupportedCurrencies,
                SupportedCardTypes = gatewayModel.SupportedCardTypes,
                SupportedCardTypeList = _gatewayClient.ListCreditcardTypesForGateway("*"),
                SupportVault = gatewayModel.SupportVault,
                SupportVaultText = gatewayModel.SupportVaultText,
                SupportedCurrencyList = _gatewayClient.ListCurrencies(),
                GatewaySettings = gatewaySettinglist,
                GatewayNamePassword = gatewayModel.GatewayNamePassword,
                GatewayConfigUSerNameSource = gatewayModel.GatewayConfigUSerNameSource,
                GatewayConfigPasswordSource = gatewayModel.GatewayConfigPasswordSource,
                GatewayConfigPaymentAPI = gatewayModel.GatewayConfigPaymentAPI,
                IntegratedOption = ApplicationStaticContent.IntegratedOption,
                UserGatewayId = gatewayModel.UserGatewayId,
                UserGatewayConfigId = gatewayModel.UserGatewayConfigId,
                IsSystemGateway = gatewayModel.IsSystemGateway,
                PasswordConfigVariableModel = gatewayPasswordConfigVariableModel.Count > 0 ? gatewayPasswordConfigVariableModel[0] : new GatewayConfigVariablesModel(),
                UserNameConfigVariableModel = gatewayUserNameConfigVariableModel.Count > 0 ? gatewayUserNameConfigVariableModel[0] : new GatewayConfigVariablesModel(),
                PaymentAPIConfigVariableModel = gatewayPaymentAPIConfigVariableModel.Count > 0 ? gatewayPaymentAPIConfigVariableModel[0] : new GatewayConfigVariablesModel(),
                ActionType = ActionItems.Save,
                Icon = IconItems.Edit,
                CList = new List<GatewayCurrencySettingModel>(),
                gatewayUrl = _settingsClient.ListSettings(UserContext.PgSettings, SettingsTypes.SiteApiEndpointURL)[0].SettingDefaultValue
            };

            }
            else
            {
                gatewayModel = new GatewayModel()
                {
                    GatewayId = gatewayModel.GatewayId,
                    GatewayCode = gatewayModel.GatewayCode,
                    GatewayName = gatewayModel.GatewayName,
                    GatewayPassword = gatewayModel.GatewayPassword,
                    GatewayTypeId = gatewayModel.GatewayTypeId,
                    CurrencyId = gatewayModel.CurrencyId,
                    GatewayURL = gatewayModel.GatewayURL,
                    ConsoleURL = gatewayModel.ConsoleURL,
                    MaximumRecurrences = gatewayModel.MaximumRecurrences,
                    GatewayMode = gatewayModel.GatewayMode,
                    GatewayLoginMode = gatewayModel.GatewayLoginMode,
                    GatewayLoginModeList = gatewayIntefaceLoginModeResult,
                    StatusId = gatewayModel.StatusId,
                    GatewayTimeout = gatewayModel.GatewayTimeout,
                    GatewayMaxLogin = gatewayModel.GatewayMaxLogin,
                    GatewayPauseBetweenLogin = gatewayModel.GatewayPauseBetweenLogin,
                    IsGatewaySupportCardProcessingAPI = gatewayModel.IsGatewaySupportCardProcessingAPI,
                    StartDate = gatewayModel.StartDate,
                    EndDate = gatewayModel.EndDate,
                    TrialPeriod = gatewayModel.TrialPeriod,
                    OptionalText = gatewayModel.OptionalText,
                    TimeZoneLabel = gatewayModel.TimeZoneLabel,
                    UTCOffset = gatewayModel.UTCOffset,
                    EmailId = gatewayModel.EmailId,
                    PhoneNumber = gatewayModel.PhoneNumber,
                    PostBackURL = gatewayModel.PostBackURL,
                    SupportedCurrencies = gatewayModel.SupportedCurrencies,
                    SupportedCardTypes = gatewayModel.SupportedCardTypes,
                    SupportedCardTypeList = _gatewayClient.ListCreditcardTypesForGateway("*"),
                    SupportVault = gatewayModel.SupportVault,
                    SupportVaultText = gatewayModel.SupportVaultText,
                    SupportedCurrencyList = _gatewayClient.ListCurrencies(),                    
                    GatewayNamePassword = gatewayModel.GatewayNamePassword,
                    GatewayConfigUSerNameSource = gatewayModel.GatewayConfigUSerNameSource,
                    GatewayConfigPasswordSource = gatewayModel.GatewayConfigPasswordSource,
                    GatewayConfigPaymentAPI = gatewayModel.GatewayConfigPaymentAPI,
                    IntegratedOption = ApplicationStaticContent.IntegratedOption,
                    UserGatewayId = gatewayModel.UserGatewayId,
                    UserGatewayConfigId = gatewayModel.UserGatewayConfigId,
                    IsSystemGateway = gatewayModel.IsSystemGateway,
                    PasswordConfigVariableModel = gatewayPasswordConfigVariableModel.Count>0? gatewayPasswordConfigVariableModel[0]:new GatewayConfigVariablesModel(),
                    UserNameConfigVariableModel = gatewayUserNameConfigVariableModel.Count > 0 ? gatewayUserNameConfigVariableModel[0] : new GatewayConfigVariablesModel(),
                    PaymentAPIConfigVariableModel = gatewayPaymentAPIConfigVariableModel.Count > 0 ? gatewayPaymentAPIConfigVariableModel[0] : new GatewayConfigVariablesModel(),
                    ActionType = ActionItems.Save,
                    Icon = IconItems.Edit,
                    CList = new List<GatewayCurrencySettingModel>(),
                        gatewayUrl=_settingsClient.ListSettings(UserContext.PgSettings, SettingsTypes.SiteApiEndpointURL)[0].SettingDefaultValue
                    
            };
            }
            if (this.Request.IsAjaxRequest() || htmlFlag)
            {
                modalModel.BodyContent = "~/Views/Gateway/PartialViews/EditGateway.cshtml";
                modalModel.FooterContent = null;                
                return View("../Templates/ModalLayout", gatewayModel);
            }
            return View(gatewayModel);

        }
       
        [HttpPost]
        public ActionResult SetGatewaySettings(GatewayModel gatewaySettings, FormCollection inputData)
        {
            List<int> intList = inputData["Others"].Split(',').Select(Int32.Parse).ToList();
            gatewaySettings.SupportedCardTypeList = intList.ToArray();
            gatewaySettings.IsGatewaySupportCardProcessingAPI = AdministratorContext.AppSettings["HandController"].ToLower() == "false" ? true : gatewaySettings.IsGatewaySupportCardProcessingAPI;
            var result = _gatewayClient.SetGatewaySettings(gatewaySettings.UserId, gatewaySettings.GatewayId, gatewaySettings.GatewayName, gatewaySettings.GatewayPassword, gatewaySettings.GatewayTypeId, gatewaySettings.CurrencyId, gatewaySettings.GatewayURL, gatewaySettings.ConsoleURL, gatewaySettings.MaximumRecurrences, gatewaySettings.GatewayMode, gatewaySettings.GatewayLoginMode, gatewaySettings.StatusId,gatewaySettings.GatewayTimeout, gatewaySettings.GatewayMaxLogin, gatewaySettings.GatewayPauseBetweenLogin, gatewaySettings.IsGatewaySupportCardProcessingAPI, gatewaySettings.StartDate, gatewaySettings.EndDate, gatewaySettings.TrialPeriod, gatewaySettings.OptionalText, gatewaySettings.TimeZoneLabel, gatewaySettings.UTCOffset, gatewaySettings.EmailId, gatewaySettings.PhoneNumber, gatewaySettings.PostBackURL, gatewaySettings.SupportedCurrencies, gatewaySettings.SupportedCardTypes.Replace(" ", string.Empty), gatewaySettings.SupportVault,gatewaySettings.GatewayNamePassword,gatewaySettings.GatewayConfigUSerNameSource,gatewaySettings.GatewayConfigPasswordSource,gatewaySettings.GatewayConfigPaymentAPI, UserContext.PgSettings, gatewaySettings.UserGatewayId, gatewaySettings.UserGatewayConfigId);
            return RedirectToAction("EditGateway", new { gatewayId = result });
        }
        [HttpPost]
        public ActionResult AddGatewayConfigVariables(GatewayConfigVariablesModel gatewayConf, FormCollection formCollection)
        {
            gatewayConf.ValidationsKeywordDataTypeId = (int)Validation.ValidationDataType.PlainText;
            gatewayConf.RegularExpressionPattern = "^.*$";
             var result = _gatewayClient.CreateGatewayConfigVariables(UserContext.UserId, gatewayConf.GatewayId, gatewayConf.GatewayConfigVariableName, gatewayConf.GatewayConfigVariableId, gatewayConf.ValidationsKeywordDataTypeId, gatewayConf.RegularExpressionPattern, gatewayConf.GatewayConfigVariableValue, UserContext.PgSettings);
            return RedirectToAction("EditGateway", new { gatewayId = gatewayConf.GatewayId });
        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult CustomizeGateway(int gatewayid, bool isAddGateway = false)
        {
            int totalCount = 0;
            GatewayModel gateway = new GatewayModel();
            List<GatewayModel> currenciesForGateway = this._gatewayClient.GetCurrencyForGateway(gatewayid, UserContext.PgSettings);
            List<GatewayModel> creditcardsForGateway = this._gatewayClient.GetCreditCardTypesForGateway(gatewayid, UserContext.PgSettings);
            List<CurrencyModel> currenciesForGatewaySettings = this._gatewayClient.ListCurrenciesForGateway(gatewayid, UserContext.PgSettings);
            var creditcardTypes = this._billingConfigClient.ListCreditCardTypes("*", null, null, null, null,out totalCount,UserContext.PgSettings);
            List<CreditCardTypeModel> creditcardGatewaySettings = this._gatewayClient.ListCreditcardTypesForGateway(gatewayid, UserContext.PgSettings);
            if (creditcardGatewaySettings != null)
            {
                creditcardGatewaySettings = creditcardGatewaySettings.Distinct().ToList();
                List<CreditCardTypeModel> missingCreditCards = creditcardTypes.Where(u => !creditcardGatewaySettings.Any(u2 => u2.CreditCardTypeId == u.CreditCardTypeId)).ToList();
                creditcardGatewaySettings.AddRange(missingCreditCards);
            }
            if (currenciesForGatewaySettings != null)
            {
                
                currenciesForGatewaySettings = currenciesForGatewaySettings.Distinct().ToList();
                List<CurrencyModel> currency = this._gatewayClient.ListCurrencies();
                List<CurrencyModel> missingCurrencies = currency.Where(u => !currenciesForGatewaySettings.Any(u2 => u2.Id == u.Id)).ToList();
                currenciesForGatewaySettings.AddRange(missingCurrencies);

            }
            if (currenciesForGateway.Count > 0)
            {
                gateway = new GatewayModel()
                {
                    GatewayId = gatewayid,
                    GatewayName = ApplicationStaticContent.Customize,
                    ActionType = ActionItems.Save,
                    Icon = IconItems.Edit,
                    SupportedCurrencyList = currenciesForGatewaySettings,
                    SupportedCardTypeList = creditcardGatewaySettings
                };
            }
            else
            {
                gateway = new GatewayModel()
                {
                    GatewayId = gatewayid,
                    GatewayName = ApplicationStaticContent.Customize,
                    ActionType = ActionItems.Save,
                    Icon = IconItems.Edit,                    
                    SupportedCurrencyList = currenciesForGatewaySettings,
                    SupportedCardTypeList = creditcardGatewaySettings
                };
            }
            if (isAddGateway == false)
            {
                gateway.Subtitle = string.Format(ApplicationStaticContent.SubtitleForCustomizeGateway, gateway.GatewayName);
            }
            return View(gateway);

        }
 
        [LayoutInjecter(Layouts.List)]
        public ViewResult GatewayConfig(int gatewayId)
        {
            List<GatewayConfigVariablesModel> gatewayConfVariables = this._gatewayClient.GetGatewayConfigVariables(gatewayId, UserContext.UserId,null, UserContext.PgSettings);
            if (gatewayConfVariables!=null && gatewayConfVariables.Count > 0)
            {
                GatewayModel gatewayModel = this._gatewayClient.GetGateway(gatewayId, UserContext.PgSettings);
                GatewayConfigVariablesModel gatewayConf = new GatewayConfigVariablesModel()
                {
                    GatewayId = gatewayId,
                    GatewayConfVariablesList = gatewayConfVariables ?? new List<GatewayConfigVariablesModel>(),
                    ActionType = ActionItems.Save,
                    Icon = IconItems.Save,
                    GatewayName = string.Format(ApplicationStaticContent.ConfigVariablesActionName, gatewayModel.GatewayName)
                };
                foreach (GatewayConfigVariablesModel gatewayconf in gatewayConfVariables)
                {
                    var result = _gatewayClient.ListUserGatewayConfigVariables(gatewayId, gatewayconf.GatewayConfigVariableId, UserContext.UserId, UserContext.PgSettings);
                    gatewayconf.UserGatewayConfigVariableValue = result[0].GatewayConfigVariableValue;
                }
                modalModel.BodyContent = "~/Views/Gateway/PartialViews/_GatewayConfigVariables.cshtml";                            
                modalModel.FooterVisible = false;
            return View("../Templates/ModalLayout", gatewayConf);
         }
            else
            {
                GatewayModel gatewayModel = this._gatewayClient.GetGateway(gatewayId, UserContext.PgSettings);
                GatewayConfigVariablesModel gatewayConf = new GatewayConfigVariablesModel()
                {
                    GatewayId = gatewayId,
                    GatewayConfVariablesList = gatewayConfVariables ?? new List<GatewayConfigVariablesModel>(),
                    ActionType = ActionItems.Save,
                    Icon = IconItems.Save,
                    GatewayName = string.Format(ApplicationStaticContent.ConfigVariablesActionName, gatewayModel.GatewayName)
                };
                return View(gatewayConf);
            }
           
        }
        
        [HttpPost]
        public ActionResult SetUserGatewayConfig(GatewayConfigVariablesModel gatewayconf, FormCollection formCollection)
        {
          var result = _gatewayClient.SetUserGatewayConfigVariables(UserContext.UserId, gatewayconf.GatewayId, gatewayconf.GatewayConfigVariableId, gatewayconf.UserGatewayConfigVariableValue, UserContext.PgSettings);
            return new EmptyResult();
        }

        public ActionResult DeleteGateway(int gatewayId)
        {
            _gatewayClient.DeleteUserGateway(UserContext.UserId, gatewayId, UserContext.PgSettings);
            return new EmptyResult();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult GatewayCurrencySetting(int gatewayId)
        {
            var GatewayCurrencySettingModel = _gatewayClient.ListUserGatewayCurrencySetting(UserContext.UserId, gatewayId, UserContext.PgSettings);
            var result = new GatewayCurrencySettingLists()
            {
                GatewaysCurrencySettingModel = GatewayCurrencySettingModel,
                GatewayName = string.Format(ApplicationStaticContent.GatewayCurrency, GatewayCurrencySettingModel.Count > 0 ? GatewayCurrencySettingModel[0].GatewayName : string.Empty)
            };
            modalModel.BodyContent = "~/Views/Gateway/PartialViews/_GatewayCurrencySetting.cshtml";
            modalModel.FooterVisible = false;
            return View("../Templates/ModalLayout", result);
        }

        [HttpPost]
        public ActionResult SetUserGatewayCurrencySetting(GatewayCurrencySettingModel gatewayCurrencySetting)
        {
            var result = _gatewayClient.SetUserGatewayCurrencyPath(UserContext.UserId, gatewayCurrencySetting.GatewayId, gatewayCurrencySetting.CurrencyId, gatewayCurrencySetting.SettlementCurrencyId, gatewayCurrencySetting.ExchangeRate, gatewayCurrencySetting.USDExchangeRate, UserContext.PgSettings);
            return new EmptyResult();
        }
    }
}
