/*
 * Serves the pages and AJAX endpoints for payment gateways: DataTables listings, a two-step add or
 * edit flow, per-user configuration values and per-user currency settings. Each action calls
 * service clients built in the constructor, and many pass the signed-in user's id and PgSettings
 * from UserContext. Adding or editing runs EditGateway, then a post to SetGatewaySettings, then
 * the CustomizeGateway partial; AddGatewayConfigVariables saves the variables and sends the
 * browser back to CustomizeGateway by script. The post actions read the status the service returns
 * (IsSuccess, ErrorDesc, ErrorCode), turn a failure into a model error and render the form again.
 * The two helpers at the end give views models whose lists are never null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Models.Currency;
using BRARENEX.Web.Models.Gateway;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state: actions here can read SessionObjects, but ASP.NET does not save
    /// changes they make to the session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class GatewayController : BaseController
    {
        private readonly GatewayServiceClient _gatewayClient;
        private readonly UsersServiceClient _userClient;
        private readonly SettingsServiceClient _settingsClient;
        private readonly BillingConfigServiceClient _billingConfigClient;
        private readonly CurrenciesServiceClient _currenciesClient;

        /// <summary>
        /// MVC builds a new controller for each request, so each request gets its own set of
        /// service clients.
        /// </summary>
        public GatewayController()
        {

            this._gatewayClient = new GatewayServiceClient();
            this._userClient = new UsersServiceClient();
            this._settingsClient = new SettingsServiceClient();
            this._billingConfigClient = new BillingConfigServiceClient();
            this._currenciesClient = new CurrenciesServiceClient();
        }

        // GET: /Gateway/
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(bool isHtml = false)
        {
            ViewBag.IsHtml = isHtml;
            // Only hosts get IsAllowed set to true; the view decides what that flag enables.
            ViewBag.IsAllowed = SessionObjects.IsHost;
            return View(new TemplateModel());
        }
        public PartialViewResult ListGateways(GatewaySearchModel gatewaySearchModel)
        {
            int totalCount = 0;            
            // The status filter goes through GetFilterIntValue with Int32.MaxValue and 1 before
            // the query, so the service gets that result and not the raw posted value.
            gatewaySearchModel.StatusId = GetFilterIntValue(gatewaySearchModel.StatusId, Int32.MaxValue, 1);
            var result = _gatewayClient.ListGateways( gatewaySearchModel.PageSize, gatewaySearchModel.PageNumber, gatewaySearchModel.SortingName, gatewaySearchModel.SortingOrder, out totalCount,UserContext.PgSettings, gatewaySearchModel.UserName, gatewaySearchModel.FirstName, gatewaySearchModel.LastName, gatewaySearchModel.GatewayName, gatewaySearchModel.StatusId);


            // sEcho is sent back unchanged so DataTables can match this reply to its request. The
            // one out count fills both the total and the filtered total.
            datatablesModel = new DataTableModel()
            {
                sEcho = gatewaySearchModel.sEcho,
                iTotalRecords = totalCount,
                iTotalDisplayRecords = totalCount,
                aaData = new List<List<string>>()
            };
            // Each row has six cells: name, type, URL, currency, status text (0 is Inactive, any
            // other value Active) and one HTML string of action icons. Edit and Customize are
            // enabled only for non-system gateways, Settings always, and Delete only for a
            // non-system gateway with a UserId above 0.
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
            // Fetches the first page of 10 of the user's gateways for the given card type, sorted
            // by CreditCardTypeId ascending, and then sorts them again by GatewayId.
            var result = _gatewayClient.GetUserGateways(UserContext.UserId, 1, 10, Examines.UserGatewayModel.CreditCardTypeId, "asc", out totalCount, creditCardTypeId);
            if (result != null && result.Count > 0)
            {
                result = result.OrderBy(x => x.GatewayId).ToList();

            }
            // Selectedgateway is the gatewayId passed in when it is above 0, otherwise the lowest
            // GatewayId returned, otherwise 0. Example: gatewayId 0 and gateways 7 and 3 sort to
            // 3, 7, so 3 is selected. AllowGet is needed because MVC refuses to return JSON to a
            // GET request without it.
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
            // With one or more settings, they are wrapped in a new GatewayModel. With a null or
            // empty result, the same partial is rendered with no model.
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
            // This listing takes no paging or search input, so sEcho is fixed at 1 below.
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
                // The rules differ from ListGateways. Edit is enabled for user-owned or system
                // gateways and also receives the id as a further argument. Integrate, Config,
                // Currency settings and Delete are enabled only when UserId is above 0. Customize
                // still needs a non-system gateway.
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

        /// <summary>
        /// A gateway's settings (a new one when gatewayId is 0).
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult EditGateway(int gatewayId = 0, bool htmlFlag = false)
        {
            // An id above 0 loads the stored gateway. Otherwise a blank model starts out activated
            // and takes IsHtml from htmlFlag.
            var gatewayModel = gatewayId > 0 ? _gatewayClient.GetGatewaySettings(gatewayId) : new GatewayModel { IsHtml = htmlFlag, IsActivated = true };
            // The view always gets a variables list to enumerate, even if the service left it
            // null.
            gatewayModel.GatewayCustomVariables = gatewayModel.GatewayCustomVariables ?? new List<GatewayCustomVariableModel>();
            return View(gatewayModel);
        }

        /// <summary>
        /// Saves the gateway's settings, then shows its variables (step 2); settings the panel or the back end
        /// refuses are shown again with the reason.
        /// </summary>
        [HttpPost]
        public ActionResult SetGatewaySettings(GatewayModel gatewaySettings)
        {
            // The list is filled in before validation, because the invalid path renders the same
            // view with this model.
            gatewaySettings.GatewayCustomVariables = gatewaySettings.GatewayCustomVariables ?? new List<GatewayCustomVariableModel>();
            if (!ModelState.IsValid)
            {
                return PartialView("EditGateway", gatewaySettings);
            }

            // GatewayId 0 means a new gateway, and each request makes only one service call. The
            // Add result is both the status and the source of the new id, while an existing
            // gateway goes through Edit.
            var isNew = gatewaySettings.GatewayId == 0;
            var added = isNew ? _gatewayClient.AddGatewaySettings(gatewaySettings) : null;
            var status = isNew ? added : _gatewayClient.EditGatewaySettings(gatewaySettings);
            if (status == null || !status.IsSuccess)
            {
                // The message is ErrorDesc, or ErrorCode when that is null. It is null when the
                // service returned no status at all.
                var reason = status == null ? null : status.ErrorDesc ?? status.ErrorCode;
                // The error goes on the first field whose name appears in the message
                // (case-sensitive), otherwise on GatewayName. Example: "Duplicate CustomerId"
                // marks CustomerId. A null reason marks GatewayName with the localized NotFound
                // text.
                var field = new[] { "GatewayUrl", "CustomerId", "GatewayName" }.FirstOrDefault(f => reason != null && reason.Contains(f)) ?? "GatewayName";
                ModelState.AddModelError(field, reason ?? Localizer.T("edit-gateway", "NotFound"));
                return PartialView("EditGateway", gatewaySettings);
            }

            // A new gateway takes its id from the Add reply, because the posted GatewayId is still
            // 0.
            var gatewayId = isNew ? added.Id : gatewaySettings.GatewayId;
            ViewBag.IsAddGateway = isNew;
            // On success the reply is the step-2 variables partial. IsAddGateway tells it whether
            // the gateway was just created.
            return PartialView("CustomizeGateway", ConfigVariables(gatewayId));
        }

        /// <summary>
        /// Keeps the gateway's variables as posted, with the one typed in the add row (varname) as a new one.
        /// </summary>
        [HttpPost]
        public ActionResult AddGatewayConfigVariables(GatewayConfigVariablesModel gatewayConf, FormCollection formCollection)
        {
            // Posted variables are kept as sent, and a null list becomes empty so the add row can
            // still be appended.
            gatewayConf.GatewayConfVariables = gatewayConf.GatewayConfVariables ?? new List<GatewayConfigVariableModel>();
            // A row is added only when varname has a non-blank value. The name is trimmed, while
            // the description and help text are kept exactly as posted.
            if (!string.IsNullOrWhiteSpace(formCollection["varname"]))
            {
                // A flag counts as set when its value starts with "true", ignoring case. MVC's
                // checkbox helper posts "true,false" for a checked box, so this catches that case.
                var isFixed = (formCollection["hasfixed"] ?? string.Empty).StartsWith("true", StringComparison.OrdinalIgnoreCase);
                gatewayConf.GatewayConfVariables.Add(new GatewayConfigVariableModel
                {
                    VariableName = formCollection["varname"].Trim(),
                    VariableDescription = formCollection["vardesc"],
                    HelpText = formCollection["varhelp"],
                    IsFixed = isFixed,
                    VariableValue = isFixed ? formCollection["varval"] : null,
                    IsPost = (formCollection["ispost"] ?? string.Empty).StartsWith("true", StringComparison.OrdinalIgnoreCase)
                });
            }

            // The whole list, posted rows plus any new one, goes to the service in one call for
            // this gateway.
            var status = _gatewayClient.AddGatewayConfigVariables(gatewayConf, gatewayConf.GatewayId);
            if (status == null || !status.IsSuccess)
            {
                // The model error has no field key. Its text is NotFound when there is no status,
                // otherwise ErrorDesc or ErrorCode.
                ModelState.AddModelError(string.Empty, status == null ? Localizer.T("customize-gateway", "NotFound") : status.ErrorDesc ?? status.ErrorCode);
            }
            else
            {
                // the page anew (a script): the reply put into the form would nest a second form in it
                return JsRedirectToAction(Url.Action("CustomizeGateway", new { gatewayid = gatewayConf.GatewayId }));
            }
            // The failed form is rebuilt from the service and not from the post, so the rejected
            // rows are not shown again, only the error.
            ViewBag.IsAddGateway = false;
            return PartialView("CustomizeGateway", ConfigVariables(gatewayConf.GatewayId));
        }

        /// <summary>
        /// The gateway's variables (step 2).
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult CustomizeGateway(int gatewayid, bool isAddGateway = false)
        {
            // The flag comes from the query string and defaults to false when a user opens the
            // page directly.
            ViewBag.IsAddGateway = isAddGateway;
            return View(ConfigVariables(gatewayid));
        }

        [LayoutInjecter(Layouts.List)]
        public ViewResult GatewayConfig(int gatewayId)
        {
            // Loads the gateway's variables for the current user. The branch depends on whether
            // any came back.
            List<GatewayConfigVariablesModel> gatewayConfVariables = this._gatewayClient.GetGatewayConfigVariables(gatewayId, UserContext.UserId,null, UserContext.PgSettings);
            if (gatewayConfVariables!=null && gatewayConfVariables.Count > 0)
            {
                // The gateway is read only for its name, which is put into the
                // ConfigVariablesActionName format to build the heading.
                GatewayModel gatewayModel = this._gatewayClient.GetGateway(gatewayId, UserContext.PgSettings);
                GatewayConfigVariablesModel gatewayConf = new GatewayConfigVariablesModel()
                {
                    GatewayId = gatewayId,
                    GatewayConfVariablesList = gatewayConfVariables ?? new List<GatewayConfigVariablesModel>(),
                    ActionType = ActionItems.Save,
                    Icon = IconItems.Save,
                    GatewayName = string.Format(ApplicationStaticContent.ConfigVariablesActionName, gatewayModel.GatewayName)
                };
                // For each variable, the user's own value is read separately, and the first row
                // returned is copied onto it.
                foreach (GatewayConfigVariablesModel gatewayconf in gatewayConfVariables)
                {
                    var result = _gatewayClient.ListUserGatewayConfigVariables(gatewayId, gatewayconf.GatewayConfigVariableId, UserContext.UserId, UserContext.PgSettings);
                    gatewayconf.UserGatewayConfigVariableValue = result[0].GatewayConfigVariableValue;
                }
                // This branch renders through the modal layout. modalModel gets the variables
                // partial as its body and has its footer hidden.
                modalModel.BodyContent = "~/Views/Gateway/PartialViews/_GatewayConfigVariables.cshtml";                            
                modalModel.FooterVisible = false;
            return View("../Templates/ModalLayout", gatewayConf);
         }
            else
            {
                // With no variables, or a null list, the normal GatewayConfig view is rendered
                // with an empty list under the same heading.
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
          // Saves one variable's value for the current user. The reply is empty whatever the
          // service reports.
          var result = _gatewayClient.SetUserGatewayConfigVariables(UserContext.UserId, gatewayconf.GatewayId, gatewayconf.GatewayConfigVariableId, gatewayconf.UserGatewayConfigVariableValue, UserContext.PgSettings);
            return new EmptyResult();
        }

        public ActionResult DeleteGateway(int gatewayId)
        {
            // Removes the gateway for the current user only, and the reply is empty.
            _gatewayClient.DeleteUserGateway(UserContext.UserId, gatewayId, UserContext.PgSettings);
            return new EmptyResult();
        }

        /// <summary>
        /// The currency the signed-in owner takes payments in through the gateway, with its exchange rate and
        /// commission.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GatewayCurrencySetting(int gatewayId)
        {
            // The title comes from the gateway's variables. The current setting is the first user
            // gateway found for this gateway and user.
            var variables = _gatewayClient.GetGatewayConfigVariables(gatewayId);
            var userGateway = _gatewayClient.GetUserGateways(new UserGatewaySearchModel { GatewayId = gatewayId, UserId = UserContext.UserId });
            var current = userGateway == null || userGateway.UserGateways == null ? null : userGateway.UserGateways.FirstOrDefault();
            return View(CurrencySetting(new GatewayCurrencySettingModel
            {
                GatewayId = gatewayId,
                GatewayCurrencyId = current == null ? 0 : current.GatewayCurrencyId,
                ExchangeRate = current == null || current.ExchangeRate == 0 ? 1 : current.ExchangeRate,
                Multiplier = current == null || current.Multiplier == 0 ? 1 : current.Multiplier,
                Title = variables == null ? null : variables.Title
            }));
        }

        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SetUserGatewayCurrencySetting(GatewayCurrencySettingModel gatewayCurrencySetting)
        {
            // An invalid post skips the service and renders the form again with its errors.
            if (ModelState.IsValid)
            {
                var status = _gatewayClient.SetUserGatewayCurrencySetting(gatewayCurrencySetting, gatewayCurrencySetting.GatewayId, UserContext.UserId);
                if (status != null && status.IsSuccess)
                {
                    // Success leaves the form and goes to the gateway list.
                    return RedirectToAction("Index");
                }
                // The failure is attached to the currency field. With no status it reads
                // NoRecordFound, otherwise ErrorDesc or ErrorCode.
                ModelState.AddModelError("GatewayCurrencyId", status == null ? Localizer.T("list-gateway", "NoRecordFound") : status.ErrorDesc ?? status.ErrorCode);
            }
            // The currency list is loaded again before rendering, since the form is built from it.
            return View("GatewayCurrencySetting", CurrencySetting(gatewayCurrencySetting));
        }

        #region Helpers

        private GatewayConfigVariablesModel ConfigVariables(int gatewayId)
        {
            // A null reply becomes an empty model. GatewayId is then set to the requested id in
            // every case, whatever the service returned.
            var variables = _gatewayClient.GetGatewayConfigVariables(gatewayId) ?? new GatewayConfigVariablesModel { GatewayId = gatewayId };
            variables.GatewayId = gatewayId;
            variables.GatewayConfVariables = variables.GatewayConfVariables ?? new List<GatewayConfigVariableModel>();
            return variables;
        }


        private GatewayCurrencySettingModel CurrencySetting(GatewayCurrencySettingModel model)
        {
            // All currencies are loaded with an empty search model. Null is replaced at both
            // levels so the view can always enumerate Currencies.Currencies.
            model.Currencies = _currenciesClient.GetAllCurrencies(new CurrencySearchModel()) ?? new CurrenciesModel();
            model.Currencies.Currencies = model.Currencies.Currencies ?? new List<CurrencyModel>();
            return model;
        }

        #endregion
    }
}
