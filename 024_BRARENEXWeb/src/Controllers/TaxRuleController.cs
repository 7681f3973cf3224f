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
    using BRARENEX.Web.Common.Utils;
    using BRARENEX.Web.Common.ViewEntities;
    using BRARENEX.Web.Models.BillingConfig;
    using BRARENEX.Web.Attributes.ActionFilter;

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
			var result = _taxRulesServiceClient.GetPaymentTerm(taxRuleSearchModel);
			var admTaxRules = result as IList<TaxRuleEntity> ?? result.ToList();

	        ViewBag.totalRecords = admTaxRules.Any() ? TaxRuleSearchEntity.TotalRecordCount : 0;

			return PartialView("TaxRulesList", admTaxRules);
		}

        [LayoutInjecter(Layouts.Detail)]
		public ActionResult AddTaxRules(int taxruleid = 0)
		{
			ViewBag.Id = taxruleid;
			return taxruleid > 0 ? GetTaxRule(taxruleid) : new TaxRuleModel().CreateView();
		}

        [LayoutInjecter(Layouts.Detail)]
		[HttpPost]
		public ActionResult SetTaxRuleDetail(TaxRuleModel taxRuleModel)
		{
			try
			{
				if (!ModelState.IsValid) return new TaxRuleModel().CreateView(taxRuleModel);

				ViewBag.Id = taxRuleModel.TaxRuleID;
				ModelState.Clear();

				bool isNew = taxRuleModel.TaxRuleID == 0;
                var result = _taxRulesServiceClient.SetTaxRule(taxRuleModel.CreateEntity<TaxRuleEntity>());

		        if (result.IsSucceed == false)
		        {
                    return new TaxRuleModel().CreateView(taxRuleModel);
				}

			    ViewBag.Succeed = true;
				ViewBag.StatusMessage = ViewBag.Id > 0 ? WebConstants.UPDATE_SUCCESS_MSG : WebConstants.SAVE_SUCCESS_MSG;
				return GetTaxRule(taxRuleModel.TaxRuleID).AddPageAction(isNew);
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
			var taxRuleModel = _taxRulesServiceClient.GetTaxRuleById(id).return_value;

			if (taxRuleModel == null)
			{
				throw new HttpException("The tax rule you are looking for is not available.", new Exception());
			}

            var mappedEntity = taxRuleModel.CreateModel();
		    mappedEntity.CaptureStateName = mappedEntity.StateID;

            return mappedEntity.CreateView();
		}
		#endregion
	}
}
