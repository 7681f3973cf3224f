/*
 * Serves the pages for one organization's Exchange blocked-domain rule, passing every read and
 * write to the blocked-domain service client. Index and the list partial show the rule. The add
 * and edit pages share one shape: the GET builds or loads the model, and the POST forces Enabled
 * on, revalidates, calls the service, and then either redirects to Index or re-renders the form
 * with the service error. Delete and enable/disable call the service and go back to Index without
 * checking its reply. A JSON endpoint supplies the recipient-location options for the form's
 * combobox.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Linq;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
	[SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public class ExchangeBlockedDomainRuleController : BaseController
	{
		private readonly ExchangeBlockedDomainRuleServiceClient _exchangeBlockedDomainRuleServiceClient;
		private readonly SettingsServiceClient _settingsServiceClient;

		public ExchangeBlockedDomainRuleController()
		{
			_exchangeBlockedDomainRuleServiceClient = new ExchangeBlockedDomainRuleServiceClient();
			_settingsServiceClient = new SettingsServiceClient();
		}

		#region Action

		#region Index Page
		/// <summary>
		/// Index page
		/// </summary>
		/// <returns></returns>
		[LayoutInjecter(Layouts.List)]
		public ActionResult Index(int organizationId)
		{
			//default parameter
			var searchModel = new ExchangeBlockedDomainReulesSearchModel();
			// The organization id is the only search input set here; the view carries it to the
			// list partial.
			searchModel.OrganizationId = organizationId;

			return View(searchModel);
		}
		#endregion

		#region Search Page
		public PartialViewResult ListBlockedDomains(ExchangeBlockedDomainReulesSearchModel searchModel)
		{
			// The service result is handed to the partial as is, so an empty or null result is
			// left to the view to handle.
			return PartialView("_ExchangeBlockedDomainRuleList", _exchangeBlockedDomainRuleServiceClient.GetExchangeBlockedDomainRules(searchModel));
		}
		#endregion
		#region Add Page
		/// <summary>
		/// Add blocked domain
		/// </summary>
		/// <param name="organizationId"></param>
		/// <returns></returns>
		[HttpGet]
		[LayoutInjecter(Layouts.Detail)]
		[ValidateRights("ExchangeBlockedDomainRule-AddExchangeBlockedDomainRule", PermissionActions.Alert)]
		public ActionResult AddBlockedDomain(int organizationId)
		{
			// IsUpdate false tells the shared form it is adding a rule; the edit GET sets it true
			// on the loaded model.
			var model = new ExchangeBlockedDomainRuleModel()
			{
				OrganizationId = organizationId,
				IsUpdate = false
			};

			return View(model);
		}

		[HttpPost]
		public ActionResult AddBlockedDomain(ExchangeBlockedDomainRuleModel model)
		{
			// Enabled is set before TryValidateModel so validation runs against the value that
			// will be saved. Any Enabled value posted by the form is overwritten.
			model.Enabled = true;
			TryValidateModel(model);
			if (ModelState.IsValid)
			{
				var response = _exchangeBlockedDomainRuleServiceClient.AddExchangeBlockedDomain(model);
				if (response == null || !response.IsSuccess)
				{
					// A null response still adds an error, with empty text, so the state stays
					// invalid and the form is shown again rather than redirecting.
					ModelState.AddModelError(string.Empty, response == null ? string.Empty : response.ErrorDesc);
				}
			}
			// This second check catches both failed validation and a failed service call, because
			// both leave errors in ModelState.
			if (ModelState.IsValid)
			{
				return RedirectToAction("Index", new { organizationId = model.OrganizationId });
			}

			return View(model);
		}
		#endregion
		#region Edit Page
		/// <summary>
		/// edit blocked domain
		/// </summary>
		/// <param name="organizationId"></param>
		/// <returns></returns>
		[HttpGet]
		[LayoutInjecter(Layouts.Detail)]
		public ActionResult EditBlockedDomain(int organizationId)
		{
			// The rule is looked up by organization id, so each organization has at most one rule
			// to edit here. When none comes back, the user is sent to AccessDenied with the
			// current URL as the return address.
			var model = _exchangeBlockedDomainRuleServiceClient.GetExchangeBlockedDomain(organizationId);
			if (model == null)
			{
				return RedirectToAction("AccessDenied", "User", new
				{
					returnUrl = Request.Url.ToString()
				});
			}

			model.IsUpdate = true;
			return View(model);
		}

		/// <summary>
		/// edit blocked domain
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		[HttpPost]
		public ActionResult EditBlockedDomain(ExchangeBlockedDomainRuleModel model)
		{
			// The edit POST follows the same flow as the add POST: force Enabled, validate, call
			// the service, then redirect on success or re-render on error.
			model.Enabled = true;
			TryValidateModel(model);

			if (ModelState.IsValid)
			{
				var response = _exchangeBlockedDomainRuleServiceClient.EditExchangeBlockedDomain(model);
				if (response == null || !response.IsSuccess)
				{
					ModelState.AddModelError(string.Empty, response == null ? string.Empty : response.ErrorDesc);
				}
			}

			if (ModelState.IsValid)
			{
				return RedirectToAction("Index", new { organizationId = model.OrganizationId });
			}

			return View(model);
		}
		#endregion

		#region Delete Page
		[HttpPost]
		[ValidateRights("ExchangeBlockedDomainRule-AddExchangeBlockedDomainRule", PermissionActions.Alert)]
		public ActionResult DeleteBlockedDomain(int organizationId)
		{
			// The service reply is not read, so the redirect to Index happens whether or not the
			// delete succeeded.
			_exchangeBlockedDomainRuleServiceClient.DeleteExchangeBlockedDomain(organizationId);
			return RedirectToAction("Index", new { organizationId = organizationId });
		}
		#endregion

		#region EnDisable Page
		public ActionResult EnDisableBlockedDomain(int organizationId, bool isEnabled)
		{
			// isEnabled is passed through unchanged; the list reloads from Index to show the new
			// state.
			_exchangeBlockedDomainRuleServiceClient.UpdateEnableExchangeBlockedDomain(organizationId, isEnabled);
			return RedirectToAction("Index", new { organizationId = organizationId });
		}
		#endregion

		#region Load data
		/// <summary>
		/// Get Exchange Blocked Domain Rule Recipient Location
		/// </summary>
		/// <returns></returns>
		public JsonResult GetExchangeBlockedDomainRuleRecipientLocation()
		{
			var locations = _settingsServiceClient.GetExchangeBlockedDomainRuleRecipientLocation();
			// A null response or a null TypeItems list gives an empty JSON array instead of an
			// error. Each item maps SystemName to Value and DisplayName to the visible text, and
			// AllowGet lets a plain GET request read the result.
			return Json((locations == null || locations.TypeItems == null ? new List<TypeItemModel>() : locations.TypeItems).Select(l => new AyncComboboxDataOptionModel
			{
				Value = l.SystemName,
				DisplayName = l.DisplayName
			}), JsonRequestBehavior.AllowGet);
		}
		#endregion
		#endregion
	}
}
