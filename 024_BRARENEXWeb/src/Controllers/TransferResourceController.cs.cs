using BRARENEX.Common.Helpers;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Authentication;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.Utility;
using BRARENEX.Web.Enums;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Domain;
using BRARENEX.Web.Models.MailDomain;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.TransferResource;
using BRARENEX.Web.Models.Virtualization;
using BRARENEX.Web.Models.Website;
using Microsoft.Ajax.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common.Helpers;

namespace BRARENEX.Web.Controllers
{
	[SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public class TransferResourceController : BaseController
	{
		private readonly WebsitesServiceClient _silverweb;
		private readonly VmServiceClient _vmService;
		private readonly MailDomainServiceClient _mailDomainService;
		public TransferResourceController()
		{
			_silverweb = new WebsitesServiceClient();
			_vmService = new VmServiceClient();
			_mailDomainService = new MailDomainServiceClient();
		}
		[LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
		public ActionResult Index()
		{
			var model = new TransferResourceModel();
			model.ResourceType = (int)ResourcesPackageTypeEnum.Mailbox;
			List<EnumModel> resourceTypeList = EnumHelper.ToList<ResourcesPackageTypeEnum>().ToList();
			model.ResourceTypeList = resourceTypeList.Where(x => x.Value == (int)(ResourcesPackageTypeEnum.Mailbox) || x.Value == (int)(ResourcesPackageTypeEnum.Office)).ToList();
			model.ResourceTypeList.Insert(0, new EnumModel { Value = 0, Text = Constants.DefaultDropdownText });

			return View(model);
		}
		public JsonResult GetAllSelectedResources(string term, int ownerId = 0, bool ownerOnlyResource = false, string resourceType = "")
		{
			AutoComplete autocompleteResult = null;
			int ownerIdOfResource = 0;
			int ownerOnlyResourceCompare = 0;

			int resourcePackageCompare;
			int.TryParse(resourceType, out resourcePackageCompare);
			if (ownerOnlyResource == true)
			{
				ownerOnlyResourceCompare = (int)ResourceOwnerEnum.Own;
			}
			else
			{
				ownerOnlyResourceCompare = (int)ResourceOwnerEnum.None;
			}
			if (ownerId > 0)
			{
				ownerIdOfResource = ownerId;
			}
			else
			{
				ownerIdOfResource = LoggedUserId;
			}


			if (resourcePackageCompare == (int)ResourcesPackageTypeEnum.Mailbox)
			{
				autocompleteResult = _mailDomainService.GetAutoCompleteMailByAccountId(term, ownerIdOfResource, ownerOnlyResourceCompare);
			}
			else if  (resourcePackageCompare == (int)ResourcesPackageTypeEnum.Office)
			{
				autocompleteResult = _mailDomainService.GetAutoCompleteOffice365ByAccountId(term, ownerIdOfResource, ownerOnlyResourceCompare);
			}

			return Json(autocompleteResult, JsonRequestBehavior.AllowGet);
		}
		[HttpPost]
		public ActionResult TransferResource(TransferResourceModel model)
		{
			var DataList = _mailDomainService.GetDataOfDomainTranserfList(model.TermResource);
			var NewDatalist = new List<MailDomainModel>();
			foreach (var item in DataList)
			{
				if (item.UserName == model.TermResource)
				{
					NewDatalist.Add(item);
				}
			}
			var stringServerId = string.Empty;
			if (model != null)
			{
				if ((ResourcesPackageTypeEnum)model.ResourceType == ResourcesPackageTypeEnum.Mailbox)
				{
					stringServerId = NewDatalist.FirstOrDefault().ServerIds;
					model.PackageIdResource = NewDatalist.FirstOrDefault().MailDomainId;
				}
				else
				{
					stringServerId = NewDatalist.FirstOrDefault().ServerIds;
					model.PackageIdResource = NewDatalist.FirstOrDefault().Office365OrganizationId;
				}
				model.AccountIdFrom = NewDatalist.FirstOrDefault().AccountId;
				model.ServerIdStringModel = DecryptInt64(stringServerId);
				model.EmailAddressFrom = NewDatalist.FirstOrDefault().PrimaryEmailAddress;
			}
			if (model != null)
			{
				var result = _mailDomainService.TransferDomainByEmailAddress(model);
				if (result != null && result.Result.ErrorObjects != null && Convert.ToBoolean(result.Result.ErrorObjects[(int)ActionStatusKey.ActionSuccess]) == true)
				{
					return JsonResult(true, Constants.TransferResourceSuccess, model);
				}
				else if (result != null && result.Result.ErrorObjects != null && Convert.ToBoolean(result.Result.ErrorObjects[(int)ActionStatusKey.StoreNotExists]))
				{
					return JsonResult(false, Convert.ToString(result.Result.ErrorObjects[(int)ActionStatusKey.Message]), model);
				}
				else if (result != null && result.Result.ErrorObjects != null && Convert.ToInt32(result.Result.ErrorObjects[(int)ActionStatusKey.MessageType]) == (int)MessageType.Information)
				{
					var reMessage = Convert.ToString(result.Result.ErrorObjects[(int)ActionStatusKey.Message]);
					return JsonResult(false, reMessage, model);
				}
			}
			return JsonResult(false, Constants.TransferResourceFailed, model);

		}
	}
}
