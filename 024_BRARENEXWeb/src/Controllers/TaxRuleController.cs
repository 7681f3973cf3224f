/*
 * Runs the tax-rule screens through one TaxRulesServiceClient: an index page, a partial list, one
 * detail form for both adding and editing, and a JSON delete. Saving posts the form to
 * SetTaxRuleDetail. It adds the rule when TaxRuleId is 0 and updates it otherwise, then reloads
 * the stored rule through GetTaxRule, so the form shows what the service kept. GetTaxRule is also
 * the edit path of AddTaxRules, and it throws when the service returns no rule.
 */
namespace BRARENEX.Web.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;

    using BRARENEX.Web.Models;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Common.Enums;
    using BRARENEX.Web.Common.ServiceClients;
    using BRARENEX.Web.Models.BillingConfig;
    using BRARENEX.Web.Attributes.ActionFilter;
    using BRARENEX.Web.Common.Constants;

    /// <summary>
    /// Read-only session state lets requests from the same session run at the same time instead of
    /// waiting on the session lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public class TaxRuleController : BaseController
	{
		#region --Services--

		private readonly TaxRulesServiceClient _taxRulesServiceClient;

		#endregion

		#region --Public Actions--

		#region --Constructor--

		public TaxRuleController()
		{
			_taxRulesServiceClient = new TaxRulesServiceClient();
		}
		#endregion

		[LayoutInjecter(Layouts.List)]
		public ActionResult Index()
		{
			ViewBag.TempFileName = String.Empty;
			return View();
		}

		/// <summary>
		/// Tax rule list
		/// </summary>
		/// <param name="taxRuleSearchModel"></param>
		/// <returns></returns>
		public PartialViewResult ListTaxRules(TaxRuleSearchModel taxRuleSearchModel)
		{
			var result = _taxRulesServiceClient.GetTaxRuleList();
			// A null reply or a null list becomes an empty list, so the partial view always gets a
			// collection.
			var admTaxRules = result?.TaxRules ?? new List<TaxRuleModel>();

	        // result is non-null whenever the list has items, so TotalRecords is read only then,
	        // and an empty list reports 0.
	        ViewBag.totalRecords = admTaxRules.Any() ? result.TotalRecords : 0;

			return PartialView("TaxRulesList", admTaxRules);
		}

        [LayoutInjecter(Layouts.Detail)]
		public ActionResult AddTaxRules(int taxruleid = 0)
		{
			ViewBag.Id = taxruleid;
			// A positive id loads the stored rule for editing, while 0 or a negative id opens a
			// blank form.
			return taxruleid > 0 ? GetTaxRule(taxruleid) : View("AddTaxRules", new TaxRuleModel());
		}

        [LayoutInjecter(Layouts.Detail)]
		[HttpPost]
		public ActionResult SetTaxRuleDetail(TaxRuleModel taxRuleModel)
		{
			try
			{
				// Invalid input shows the form again with the posted values and validation
				// messages, without calling the service.
				if (!ModelState.IsValid) return View("AddTaxRules", taxRuleModel);

				ViewBag.Id = taxRuleModel.TaxRuleId;
				// Clearing ModelState makes the HTML helpers show values from the model returned
				// below instead of the posted form values.
				ModelState.Clear();

				bool isNew = taxRuleModel.TaxRuleId == 0;
                // The add call runs only for new rules, so result holds the add or the update
                // reply, and added stays null on updates.
                var added = isNew ? _taxRulesServiceClient.AddTaxRule(taxRuleModel) : null;
                var result = isNew ? added : _taxRulesServiceClient.UpdateTaxRule(taxRuleModel);

		        if (result == null || result.IsSuccess == false)
		        {
                    ViewBag.StatusMessage = result?.ErrorDesc;
                    return View("AddTaxRules", taxRuleModel);
				}

			    ViewBag.Succeed = true;
				// Id 0 means a new rule, which gets the save message, while editing rule 7 gets
				// the update message.
				ViewBag.StatusMessage = ViewBag.Id > 0 ? WebConstants.UPDATE_SUCCESS_MSG : WebConstants.SAVE_SUCCESS_MSG;
				// A new rule's id comes from the add reply because the posted model still holds 0,
				// and an HttpException from GetTaxRule lands in the catch below.
				return GetTaxRule(isNew ? added.TaxRuleId : taxRuleModel.TaxRuleId);
			}
			catch (Exception ex)
			{
				return View("Error", ex);
			}
		}

		/// <summary>
		/// Delete
		/// </summary>
		/// <param name="taxRuleId"></param>
		/// <returns></returns>
		public ActionResult DeleteTaxRule(int taxRuleId)
		{
			// The service's reply goes back to the script under the name isSucceed.
			var isSucceed = _taxRulesServiceClient.DeleteTaxRule(taxRuleId);


			return this.Json(new
			{
				isSucceed
			}, JsonRequestBehavior.AllowGet);
		}

		#endregion

		#region --Non-Action Methods--

		private ActionResult GetTaxRule(int id)
		{
			var taxRuleModel = _taxRulesServiceClient.GetTaxRuleDetails(id);

			if (taxRuleModel == null)
			{
				// Null means there is no rule with that id. The exception goes up to the caller,
				// and when the caller is SetTaxRuleDetail it becomes the Error view.
				throw new HttpException("The tax rule you are looking for is not available.", new Exception());
			}

            return View("AddTaxRules", taxRuleModel);
		}
		#endregion
	}
}
