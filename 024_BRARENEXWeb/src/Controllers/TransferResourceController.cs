using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.MailDomain;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.TransferResource;
using BRARENEX.Web.Models.Virtualization;
using BRARENEX.Web.Models.Website;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
	[SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public class TransferResourceController : BaseController
	{
		private readonly WebsitesServiceClient _websitesService;
		private readonly VmServiceClient _vmService;
		private readonly MailDomainServiceClient _mailDomainService;
		public TransferResourceController()
		{
			_websitesService = new WebsitesServiceClient();
			_vmService = new VmServiceClient();
			_mailDomainService = new MailDomainServiceClient();
		}
		[LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
		public ActionResult Index()
		{
			var model = new TransferResourceModel();
			model.ResourceType = ResourceTypes[0];
			ViewBag.ResourceTypes = ResourceTypes;

			return View(model);
		}
		public JsonResult GetAllSelectedResources(string term, int ownerId = 0, bool ownerOnlyResource = false, string resourceType = "")
		{
			// The resources of the type that the owner (the signed-in user when none is named) holds
			// and whose name holds the term, as the page's choices.
			int ownerIdOfResource = ownerId > 0 ? ownerId : UserContext.UserId;
			term = term ?? string.Empty;
			List<AyncComboboxDataOptionModel> autocompleteResult;

			if (resourceType == "MailDomain")
			{
				var domains = _mailDomainService.ListMailDomains(new MailDomainSearchModel { UserId = ownerIdOfResource, MailDomainName = term, PageSize = 100 });
				autocompleteResult = (domains == null || domains.MailDomains == null ? new List<MailDomainModel>() : domains.MailDomains)
					.Select(d => new AyncComboboxDataOptionModel { Value = d.MailDomainId.ToString(), DisplayName = d.MailDomainName }).ToList();
			}
			else if (resourceType == "VirtualMachine")
			{
				var vms = _vmService.GetAllVms(new VmSearchModel { OwnerId = ownerIdOfResource, DisplayName = term });
				autocompleteResult = (vms == null || vms.VirtualMachines == null ? new List<VmModel>() : vms.VirtualMachines)
					.Select(v => new AyncComboboxDataOptionModel { Value = v.VirtualMachineId.ToString(), DisplayName = v.DisplayName }).ToList();
			}
			else
			{
				var websites = _websitesService.GetAllWebsites(new WebsiteSearchModel { OwnerId = ownerIdOfResource, WebsiteName = term, ExactNameMatch = false });
				autocompleteResult = (websites == null || websites.Websites == null ? new List<WebsiteModel>() : websites.Websites)
					.Select(w => new AyncComboboxDataOptionModel { Value = w.WebsiteId.ToString(), DisplayName = w.WebsiteName }).ToList();
			}

			return Json(autocompleteResult, JsonRequestBehavior.AllowGet);
		}
		[HttpPost]
		public ActionResult TransferResource(TransferResourceModel model)
		{
			// The resource goes to the new owner (the signed-in user when AddForMe, else a user the
			// model's rules allow and the users route knows) through its kind's transfer route; the
			// answer is the outcome the page shows.
			var ownerId = model.AddForMe ? UserContext.UserId : model.OwnerId;
			StatusModel result;
			// the bound model judged by its own rules (an empty owner is 0, which its Range refuses)
			ModelState.Clear();
			if (!model.AddForMe && !TryValidateModel(model))
			{
				result = new StatusModel { IsSuccess = false, ErrorDesc = string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)) };
			}
			else if (!model.AddForMe && new UsersServiceClient().GetUserDetail(ownerId)?.UserId != ownerId)
			{
				result = new StatusModel { IsSuccess = false, ErrorDesc = "There is no user " + ownerId + "." };
			}
			else if (model.ResourceType == "MailDomain")
			{
				result = _mailDomainService.TransferMailDomain(new TransferMailDomainModel { MailDomainId = model.ResourceId, OwnerId = ownerId });
			}
			else if (model.ResourceType == "VirtualMachine")
			{
				// The client answers the machine with the outcome of the back end's answer.
				result = _vmService.TransferVm(new TransferVmModel { VirtualMachineId = model.ResourceId, OwnerId = ownerId, ServerRoleId = model.ServerRoleId, AddForMe = model.AddForMe });
			}
			else
			{
				result = _websitesService.TransferWebsite(new TransferWebsiteModel { WebsiteId = model.ResourceId, OwnerId = ownerId, ServerRoleId = model.ServerRoleId, AddForMe = model.AddForMe })
					?? new StatusModel { IsSuccess = false, ErrorDesc = Localizer.T("transfer-resource", "Failed") };
			}
			return Json(new { result.IsSuccess, Message = result.IsSuccess ? Localizer.T("transfer-resource", "Transferred") : result.ErrorDesc ?? Localizer.T("transfer-resource", "Failed") }, JsonRequestBehavior.AllowGet);
		}

		/// <summary>
		/// The kinds of resources a user's can be transferred of.
		/// </summary>
		private static readonly string[] ResourceTypes = { "Website", "MailDomain", "VirtualMachine" };
	}
}
