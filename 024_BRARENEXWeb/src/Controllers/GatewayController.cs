using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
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
    /// The payment gateways: their list, a gateway's settings (step 1) and its variables (step 2, customise), and an
    /// owner's currency for a gateway; all through the back end's gateways routes.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class GatewayController : BaseController
    {
        private readonly GatewayServiceClient _gatewayClient;
        private readonly UsersServiceClient _userClient;
        private readonly SettingsServiceClient _settingsClient;
        private readonly BillingConfigServiceClient _billingConfigClient;
        private readonly CurrenciesServiceClient _currenciesClient;

        public GatewayController()
        {
            this._gatewayClient = new GatewayServiceClient();
            this._userClient = new UsersServiceClient();
            this._settingsClient = new SettingsServiceClient();
            this._billingConfigClient = new BillingConfigServiceClient();
            this._currenciesClient = new CurrenciesServiceClient();
        }

        // GET: /Gateway/
        /// <summary>
        /// The list of gateways; the host may add, edit and delete them.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(bool isHtml = false)
        {
            ViewBag.IsHTML = isHtml;
            ViewBag.IsAllowed = SessionObjects.IsHost;
            return View(new TemplateModel());
        }

        public PartialViewResult ListGateways(GatewaySearchModel gatewaySearchModel)
        {
            ViewBag.IsHTML = gatewaySearchModel.IsHtmlBased;
            ViewBag.IsAllowed = SessionObjects.IsHost;
            ViewBag.Flag = gatewaySearchModel.Flag;
            var gateways = _gatewayClient.GetAllGateways(gatewaySearchModel) ?? new GatewaysModel();
            gateways.Gateways = gateways.Gateways ?? new List<GatewayModel>();
            return PartialView("ListGateways", gateways);
        }

        /// <summary>
        /// A gateway's settings (a new one when gatewayId is 0).
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult EditGateway(int gatewayId = 0, bool htmlFlag = false)
        {
            var gatewayModel = gatewayId > 0 ? _gatewayClient.GetGatewaySettings(gatewayId) : new GatewayModel { IsHtml = htmlFlag, IsActivated = true };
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
            gatewaySettings.GatewayCustomVariables = gatewaySettings.GatewayCustomVariables ?? new List<GatewayCustomVariableModel>();
            if (!ModelState.IsValid)
            {
                return PartialView("EditGateway", gatewaySettings);
            }

            var isNew = gatewaySettings.GatewayId == 0;
            var added = isNew ? _gatewayClient.AddGatewaySettings(gatewaySettings) : null;
            var status = isNew ? added : _gatewayClient.EditGatewaySettings(gatewaySettings);
            if (status == null || !status.IsSuccess)
            {
                var reason = status == null ? null : status.ErrorDesc ?? status.ErrorCode;
                var field = new[] { "GatewayUrl", "CustomerId", "GatewayName" }.FirstOrDefault(f => reason != null && reason.Contains(f)) ?? "GatewayName";
                ModelState.AddModelError(field, reason ?? Localizer.T("edit-gateway", "NotFound"));
                return PartialView("EditGateway", gatewaySettings);
            }

            var gatewayId = isNew ? added.Id : gatewaySettings.GatewayId;
            ViewBag.IsAddGateway = isNew;
            return PartialView("CustomizeGateway", ConfigVariables(gatewayId));
        }

        /// <summary>
        /// Keeps the gateway's variables as posted, with the one typed in the add row (varname) as a new one.
        /// </summary>
        [HttpPost]
        public ActionResult AddGatewayConfigVariables(GatewayConfigVariablesModel gatewayConf, FormCollection formCollection)
        {
            gatewayConf.GatewayConfVariables = gatewayConf.GatewayConfVariables ?? new List<GatewayConfigVariableModel>();
            if (!string.IsNullOrWhiteSpace(formCollection["varname"]))
            {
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

            var status = _gatewayClient.AddGatewayConfigVariables(gatewayConf, gatewayConf.GatewayId);
            if (status == null || !status.IsSuccess)
            {
                ModelState.AddModelError(string.Empty, status == null ? Localizer.T("customize-gateway", "NotFound") : status.ErrorDesc ?? status.ErrorCode);
            }
            ViewBag.IsAddGateway = false;
            return PartialView("CustomizeGateway", ConfigVariables(gatewayConf.GatewayId));
        }

        /// <summary>
        /// The gateway's variables (step 2).
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult CustomizeGateway(int gatewayid, bool isAddGateway = false)
        {
            ViewBag.IsAddGateway = isAddGateway;
            return View(ConfigVariables(gatewayid));
        }

        public ActionResult DeleteGateway(int gatewayId)
        {
            var status = _gatewayClient.DeleteGateway(gatewayId);
            return Json(new { isSucceed = status != null && status.IsSuccess }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The currency the signed-in owner takes payments in through the gateway, with its exchange rate and
        /// commission.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GatewayCurrencySetting(int gatewayId)
        {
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
            if (ModelState.IsValid)
            {
                var status = _gatewayClient.SetUserGatewayCurrencySetting(gatewayCurrencySetting, gatewayCurrencySetting.GatewayId, UserContext.UserId);
                if (status != null && status.IsSuccess)
                {
                    return RedirectToAction("Index");
                }
                ModelState.AddModelError("GatewayCurrencyId", status == null ? Localizer.T("list-gateway", "NoRecordFound") : status.ErrorDesc ?? status.ErrorCode);
            }
            return View("GatewayCurrencySetting", CurrencySetting(gatewayCurrencySetting));
        }

        #region Helpers

        private GatewayConfigVariablesModel ConfigVariables(int gatewayId)
        {
            var variables = _gatewayClient.GetGatewayConfigVariables(gatewayId) ?? new GatewayConfigVariablesModel { GatewayId = gatewayId };
            variables.GatewayId = gatewayId;
            variables.GatewayConfVariables = variables.GatewayConfVariables ?? new List<GatewayConfigVariableModel>();
            return variables;
        }

        private GatewayCurrencySettingModel CurrencySetting(GatewayCurrencySettingModel model)
        {
            model.Currencies = _currenciesClient.GetAllCurrencies(new CurrencySearchModel()) ?? new CurrenciesModel();
            model.Currencies.Currencies = model.Currencies.Currencies ?? new List<CurrencyModel>();
            return model;
        }

        #endregion
    }
}
