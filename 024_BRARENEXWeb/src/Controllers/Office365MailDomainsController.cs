/*
 * Runs the Office 365 mail-domain pages for an organization. Each page first checks that the
 * current user is assigned to the target organization. Add and delete call the mail-domain
 * service. Delete and verify first load the domain's DNS record to learn which organization owns
 * it. Verification runs as a step machine stored in IsCMMCStatus: a TXT or DKIM check moves the
 * domain to the full-domain step, and that step redirects to Index. A service failure caused by a
 * bad stream is rethrown; any other failure becomes a form error and the form is shown again.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Common.Constants.Error;
using BRARENEX.Common.Extensions;
using BRARENEX.Common.Helpers;
using BRARENEX.Core.Models;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Extensions;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
	[SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public partial class Office365MailDomainsController : BaseController
	{
		#region Service clients
		private readonly Office365MailDomainsServiceClient _office365MailDomainsServiceClient;
		#endregion

		public Office365MailDomainsController()
		{
			_office365MailDomainsServiceClient = new Office365MailDomainsServiceClient();
		}

		[LayoutInjecter(Layouts.List)]
		public ActionResult Index(int organizationId = 0, string organizationName = null)
		{
			if (organizationId == 0)
			{
				// When no id is given, the first organization in the claims is used, or 1 if the
				// claims hold none. For example, claims holding organization 5 give 5.
				organizationId = ClaimModel.Organizations?.FirstOrDefault()?.Id ?? 1;
			}

			// An organization the user is not assigned to is replaced silently with the user's own
			// organization rather than refused.
			if (!CheckAssignOrganization(organizationId))
				organizationId = CurrentUser.OrganizationId;

			var searchModel = new Office365MailDomainSearchModel();

			// Each collection holds one flag entry, so Count is never zero here and both
			// IncludeOrg and ExcludeOrg get the JSON form of their collection.
			var organizationAsignedList = new NameValueCollection() {
				{ "organizationAssigned", "1" },
			};

			var organizationUnassignedList = new NameValueCollection() {
				{ "organizationUnassigned", "1" },
			};

			var office365Mail = new Office365MailDomainMainModel()
			{
				SearchModel = searchModel,
				OrganizationId = organizationId,
				OrganizationName = ClaimModel.Organizations?.FirstOrDefault(n => n.Id == organizationId)?.Name,
				OrganizationAsignedList = organizationAsignedList,
				OrganizationUnassignedList = organizationUnassignedList,
				IncludeOrg = organizationAsignedList.Count == 0 ? Contents.Empty : organizationAsignedList.ToJsonString(),
				ExcludeOrg = organizationUnassignedList.Count == 0 ? Contents.Empty : organizationUnassignedList.ToJsonString(),
			};

			return View(office365Mail);
		}

		/// <summary>
		/// The search model goes back to the partial unchanged; no service call happens here.
		/// </summary>
		public PartialViewResult ListMailDomains(Office365MailDomainSearchModel searchModel)
		{
			return PartialView("_Office365MailDomainList", searchModel);
		}

		#region Add Page
		/// <summary>
		///
		/// </summary>
		/// <param name="organizationId"></param>
		/// <returns></returns>
		/// <param name="systemName" >value= "Hcm/HcmKelio"</param>
		/// <exception cref="Exception"></exception>
		[LayoutInjecter(Layouts.Detail)]
		public ViewResult AddMailDomain(int organizationId, string systemName)
		{
			// Validate user has the right to add MailDomain for organization
			if (!CheckAssignOrganization(organizationId))
			{
				// An unassigned organization makes the GET throw, while the POST reports the same
				// message as a form error.
				throw new Exception("You not allow to add MailDomain for this organization");
			}

			var system = ClaimModel.SystemName;
			// The organization list comes from the claim's system name, which differs from the
			// systemName query parameter used for IsDisabled below. Hcm lists organization
			// locations and every other system lists organizations.
			var organizationList = system == SystemNames.Hcm ? this.ListOrganizationLocation(organizationId) : this.ListOrganization(organizationId);
			var model = new Office365MailDomainModel()
			{
				OrganizationId = organizationId,
				OrganizationName = ClaimModel.Organizations?.FirstOrDefault(n => n.Id == organizationId)?.Name,
				Organization = new AyncComboboxDataOptionModel()
				{
					Value = organizationId.ToString(),
					DisplayName = ClaimModel.Organizations?.FirstOrDefault(n => n.Id == organizationId)?.Name
				}
			};

			// When the caller passes Hcm as systemName, the form is marked disabled.
			if (systemName == SystemNames.Hcm)
			{
				model.IsDisabled = true;
			}

			ViewBag.OrganizationList = organizationList;

			return View("_Add", model);
		}

		[HttpPost]
		public ActionResult AddMailDomain(Office365MailDomainModel model)
		{
			var response = new ServiceResult<bool>();

			// Validate user has the right to add MailDomain for organization
			if (!CheckAssignOrganization(model.OrganizationId))
			{
				ModelState.AddModelError(string.Empty, new Exception("You not allow to add MailDomain for this organization").Message);
			}
			else if (ModelState.IsValid)
			{
				response = _office365MailDomainsServiceClient.AddMailDomain(model);
				// Only ErrorCodes.Error counts as a failure here; any other code falls through to
				// the redirect.
				if (response.Code == ErrorCodes.Error)
				{
					// A bad-stream exception escapes as a thrown exception instead of being shown
					// as a message on the form.
					if (BRARENEX.Common.FileTransfer.FileTransfer.CheckIfExceptionIsCausedByBadStream(response.Exception))
						throw response.Exception;

					ModelState.AddModelError(string.Empty, response.Message);
				}
			}

			if (ModelState.IsValid)
			{
				return RedirectToAction(Conventions.Url.Index, Conventions.Controllers.Office365MailDomains,
																		new {
																			organizationId = model.OrganizationId
																		});
			}

			// On the error path, ViewBag.OrganizationList has to be filled again because ViewBag
			// does not survive between requests, and the form needs the list to render.
			InitDomainError(model);
			InitFormErrorMessage();

			var organizationList = ClaimModel.SystemName == SystemNames.Hcm ? this.ListOrganizationLocation(model.OrganizationId) : this.ListOrganization(model.OrganizationId);

			ViewBag.OrganizationList = organizationList;

			return View("_Add", model);
		}
		#endregion

		[HttpPost]
		[ValidateAntiForgeryToken]
		public ActionResult DeleteMailDomain(int maildomainId)
		{
			// The DNS record is fetched only to find the owning organization; a missing record
			// sends the user to AccessDenied before anything is deleted.
			var mailDomainResponse = _office365MailDomainsServiceClient.GetMailDomainDnsRecord(maildomainId);
			if (mailDomainResponse == null)
			{
				return RedirectToAction(Conventions.Url.AccessDenied, Conventions.Controllers.User, new { returnUrl = Request.Url.ToString() });
			}

			// Validate user has the right to delete mail domain for organization
			if (!CheckAssignOrganization(mailDomainResponse.OrganizationId))
			{
				throw new Exception("You not allow to delete mail domain for this organization");
			}

			// The reply from DeleteMailDomain is not read, so the redirect happens either way.
			_office365MailDomainsServiceClient.DeleteMailDomain(maildomainId);
			return RedirectToAction(Conventions.Url.Index, Conventions.Controllers.Office365MailDomains, new { organizationId = mailDomainResponse.OrganizationId });
		}

		#region Verify Page
		[HttpGet]
		[LayoutInjecter(Layouts.Detail)]
		public ActionResult VerifyMailDomain(int maildomainId = 0, string dnsTxtRecord = "", string errorCode = "")
		{
			var mailDomainResponse = _office365MailDomainsServiceClient.GetMailDomainDnsRecord(maildomainId);
			if (mailDomainResponse == null)
			{
				return RedirectToAction(Conventions.Url.AccessDenied, Conventions.Controllers.User, new { returnUrl = Request.Url.ToString() });
			}

			// Validate user has the right to verify mail domain for organization
			if (!CheckAssignOrganization(mailDomainResponse.OrganizationId))
			{
				throw new Exception("You not allow to verify mail domain for this organization");
			}
			var mailDomainVM = new Office365MailDomainVerificationModel
			{
				Id = mailDomainResponse.MaildomainId,
				DomainName = mailDomainResponse.MailDomain,
				IsCMMC = mailDomainResponse.IsCMMC,
				CmmcDkimSelector = mailDomainResponse.CmmcDkimSelector,
				IsCMMCStatus = mailDomainResponse.IsCMMC ? VerifyDkimStatus : VerifyDnsTxtStatus,
				OrganizationId = mailDomainResponse.OrganizationId,
				ErrorCode = !mailDomainResponse.IsCMMC ? errorCode : ErrorCodes.NonErrorCode,
				DnsTxtRecord = dnsTxtRecord
			};

			return View(mailDomainVM);
		}

		[HttpPost]
		public ActionResult VerifyMailDomain(Office365MailDomainVerificationModel model)
		{
			// The step is captured before the switch changes IsCMMCStatus. Because of this, a TXT
			// or DKIM success that moves the status to full-domain still re-renders the page for
			// the next step instead of redirecting.
			var isFinalStep = model.IsCMMCStatus == VerifyFullDomainStatus;

			// Validate user has the right to verify mail domain for organization
			if (!CheckAssignOrganization(model.OrganizationId))
			{
				ModelState.AddModelError(string.Empty, new Exception("You not allow to verify mail domain for this organization").Message);
			}
			else if (ModelState.IsValid)
			{
				switch (model.IsCMMCStatus)
				{
					case VerifyDnsTxtStatus:
						var responseTxtRecord = VerifyDnsTxtRecord(model);
						// Null Data means the TXT check did not pass, so the step stays at TXT
						// with the returned code. Otherwise the step moves to full-domain and the
						// returned record is kept in DnsTxtRecord.
						model.IsCMMCStatus = responseTxtRecord.Data == null ? VerifyDnsTxtStatus : VerifyFullDomainStatus;
						model.ErrorCode = responseTxtRecord.Data != null ? string.Empty : responseTxtRecord.Code;
						model.DnsTxtRecord = responseTxtRecord.Data;
						break;

					case VerifyDkimStatus:
						var responseDkimRecord = VerifyDkimRecord(model);
						model.IsCMMCStatus = responseDkimRecord.Data == null ? VerifyDkimStatus : VerifyFullDomainStatus;
						// Unlike the TXT case, the DKIM code is kept even when the step succeeds.
						model.ErrorCode = responseDkimRecord.Code;
						break;
					case VerifyFullDomainStatus:
						var verifyFullDomainResult = VerifyFullDomain(model);
						// The final step checks only for ErrorCodes.Error, and treats bad-stream
						// exceptions the same way the add POST does.
						if (verifyFullDomainResult.Code == ErrorCodes.Error)
						{
							if (BRARENEX.Common.FileTransfer.FileTransfer.CheckIfExceptionIsCausedByBadStream(verifyFullDomainResult.Exception))
								throw verifyFullDomainResult.Exception;

							ModelState.AddModelError(string.Empty, verifyFullDomainResult.Message);
						}
						break;
				}
			}

			if (ModelState.IsValid && !isFinalStep)
			{
				// ModelState is cleared so the view's HTML helpers render the updated step and
				// record from the model, not the posted values, which they would otherwise prefer.
				ModelState.Clear();
				return View(model);
			}

			// This is reached with a valid state only after a successful full-domain step, which
			// finishes the flow at Index.
			if (ModelState.IsValid)
			{
				return RedirectToAction(Conventions.Url.Index, Conventions.Controllers.Office365MailDomains,
																		new
																		{
																			organizationId = model.OrganizationId
																		});
			}

			// Any error keeps the user on the same step, with domain and form error messages
			// prepared for the view.
			InitDomainError(model);
			InitFormErrorMessage();

			return View(model);
		}
		#endregion
	}
}
