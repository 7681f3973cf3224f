using System;
using System.Collections.Specialized;
using System.Web.Mvc;
using System.Linq;
using BRARENEX.Common.Constants.Error;
using BRARENEX.Common.Constants.Location;
using BRARENEX.Common.Constants.ValidationErrors;
using BRARENEX.Common.Extensions;
using BRARENEX.Core.Models;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Extensions;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.ServiceClients;

namespace BRARENEX.Web.Controllers
{
	[SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public class ExchangeBlockedDomainRuleController : BaseController
	{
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
			if (organizationId > 0)
			{
				searchModel.ignoredOrgId = -1;
			}
			else
			{
				organizationId = AccountClaimModel.UserGlobalOrganizationId;
			}

			if (searchModel.ItemList == null)
			{
				searchModel.ItemList = new System.Collections.Generic.List<ExchangeBlockedDomainRuleModel>();
			}

			// Organization
			var organizationAsignedList = new NameValueCollection(){
                {"organizationAssigned","1"}
            };

			var organizationUnassignedList = new NameValueCollection(){
                {"organizationUnassigned","1"}
            };

			var model = new ExchangeBlockedDomainRuleMainModel
			{
				SearchModel = searchModel,
				OrganizationId = organizationId,
				IncludeOrg = organizationAsignedList.Count == 0 ? Contents.Empty : organizationAsignedList.ToJsonString(),
				ExcludeOrg = organizationUnassignedList.Count == 0 ? Contents.Empty : organizationUnassignedList.ToJsonString(),
			};

			return View(model);
		}
		#endregion

		#region Search Page
		public PartialViewResult ListBlockedDomains(ExchangeBlockedDomainReulesSearchModel searchModel)
		{
			return PartialView("_ExchangeBlockedDomainRuleList", searchModel);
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
			var system = ClaimModel.SystemName;
			var model = new ExchangeBlockedDomainRuleModel()
			{
				Organization = new Models.Shared.AyncComboboxDataOptionModel
				{
					Value = Conversion.TryCastInteger(organizationId).ToString(),
					Text = ClaimModel.Organizations?.FirstOrDefault(n => n.Id == organizationId)?.Name
				}
			};

			var organizationList = system == SystemNames.Hcm ? this.ListOrganizationLocation(organizationId) : this.ListOrganization(2575);
			model.Organization = new AyncComboboxDataOptionModel
			{
				Text = ClaimModel.Organizations?.FirstOrDefault(n => n.Id == organizationId)?.Name,
				Value = organizationId.ToString()
			};

			ViewBag.OrganizationList = organizationList;

			return View(model);
		}

		[HttpPost]
		public ActionResult AddBlockedDomain(ExchangeBlockedDomainRuleModel model)
		{
			var response = new ServiceResult<bool>();
			model.IsEnabled = true;
			TryValidateModel(model);
			if (ModelState.IsValid)
			{
				response = ExchangeBlockedDomainRuleServiceClient.EditExchangeBlockedDomain(model);
				if (response.Code == ErrorCodes.Error)
				{
					if (BRARENEX.Common.FileTransfer.FileTransfer.CheckIfExceptionIsCausedByBadStream(response.Exception))
					{
						throw response.Exception;
					}

					ModelState.AddModelError(string.Empty, response.Message);
				}
			}
			if (ModelState.IsValid)
			{
				return RedirectToAction(Conventions.Url.Index, Conventions.Controllers.ExchangeBlockedDomainRule);
			}

			InitDomainError(model);

			var organizationList = this.ListOrganizationLocation(model.OrganizationId);
			model.Organization = new AyncComboboxDataOptionModel
			{
				Text = ClaimModel.Organizations?.FirstOrDefault(n => n.Id == model.OrganizationId)?.Name,
				Value = model.OrganizationId.ToString()
			};

			ViewBag.OrganizationList = organizationList;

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
			var model = ExchangeBlockedDomainRuleServiceClient.GetExchangeBlockedDomain(organizationId);
			if (model == null)
			{
				return RedirectToAction("AccessDenied", "User", new
				{
					returnUrl = Request.Url.ToString()
				});
			}

			if (string.IsNullOrEmpty(model.BlockedDomain))
			{
				model.BlockedSenderDomain = new AyncComboboxDataOptionModel
				{
					Value = null,
					Text = null
				};
			}
			else
			{
				model.BlockedSenderDomain = new AyncComboboxDataOptionModel
				{
					Value = Conversion.TryCastInteger(model.BlockedDomain).ToString(),
					Text = model.BlockedDomain
				};
			}

			ViewBag.OrganizationList = this.ListOrganizationLocation(model.OrganizationId);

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
			var response = new ServiceResult<bool>();

			model.IsEnabled = true;
			TryValidateModel(model);

			if (ModelState.IsValid)
			{
				response = ExchangeBlockedDomainRuleServiceClient.EditExchangeBlockedDomain(model);
				if (response.Code == ErrorCodes.Error)
				{
					if (BRARENEX.Common.FileTransfer.FileTransfer.CheckIfExceptionIsCausedByBadStream(response.Exception))
					{
						throw response.Exception;
					}

					ModelState.AddModelError(string.Empty, response.Message);
				}
			}

			if (ModelState.IsValid)
			{
				return RedirectToAction(Conventions.Url.Index, Conventions.Controllers.ExchangeBlockedDomainRule);
			}

			InitDomainError(model);

			var organizationList = this.ListOrganizationLocation(model.OrganizationId);
			model.Organization = new AyncComboboxDataOptionModel
			{
				Text = ClaimModel.Organizations?.FirstOrDefault(n => n.Id == model.OrganizationId)?.Name,
				Value = model.OrganizationId.ToString()
			};

			ViewBag.OrganizationList = organizationList;

			return View(model);
		}
		#endregion

		#region Delete Page
		public ActionResult DeleteBlockedDomain(int organizationId)
		{
			ExchangeBlockedDomainRuleServiceClient.DeleteExchangeBlockedDomain(organizationId);
			return RedirectToAction(Conventions.Url.Index, Conventions.Controllers.ExchangeBlockedDomainRule);
		}
		#endregion

		#region EnDisable Page
		public ActionResult EnDisableBlockedDomain(int organizationId, bool isEnabled)
		{
			ExchangeBlockedDomainRuleServiceClient.UpdateEnableExchangeBlockedDomain(organizationId, isEnabled);
			return RedirectToAction(Conventions.Url.Index, Conventions.Controllers.ExchangeBlockedDomainRule);
		}
		#endregion

		#region Load data
		/// <summary>
		/// Get Exchange Blocked Domain Rule Recipient Location
		/// </summary>
		/// <returns></returns>
		public JsonResult GetExchangeBlockedDomainRuleRecipientLocation()
		{
			return this.ListExchangeBlockedDomainRuleRecipientLocation();
		}
		#endregion
		#endregion
	}
}
