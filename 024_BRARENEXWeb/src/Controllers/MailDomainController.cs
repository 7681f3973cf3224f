using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Messaging;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.MailDomain;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Helpers.WebResult;
using BRARENEX.Web.Common.Constants;
namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class MailDomainController : BaseController
    {
        private readonly MailDomainServiceClient mailDomainServiceClient;
        private readonly WebsitesServiceClient websiteServiceClient;
        public MailDomainController()
        {
            mailDomainServiceClient = new MailDomainServiceClient();
            websiteServiceClient = new WebsitesServiceClient();
        }


        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(string websiteName = "", string userName = "")
        {
            var viewModel = new MailDomainListModel();
            if (!string.IsNullOrWhiteSpace(websiteName))
                viewModel.WebsiteName = websiteName;
            else viewModel.WebsiteName = StringConstants.AllWebsites;
            if (!string.IsNullOrWhiteSpace(userName))
                viewModel.UserName = userName;
            else viewModel.UserName = StringConstants.AllUsers;

            return View(viewModel);
        }

        public PartialViewResult ListMailDomains(MailDomainSearchModel searchModel)
        {
            var result = mailDomainServiceClient.ListMailDomains(searchModel);
            return PartialView("_List", result);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult DeleteMailDomain(int mailDomainId, bool? dnsZonesExists = false)
        {
            var result = new BaseResultModel();
            result = mailDomainServiceClient.DeleteMailDomain(mailDomainId);
            if (dnsZonesExists != null &&  (bool)dnsZonesExists)
                result = mailDomainServiceClient.DeleteDnsZonebyMailDomainId(mailDomainId);

            return Json(result, JsonRequestBehavior.AllowGet);
        }


        [ValidateRights("MailDomains-AddMailDomain", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddMailDomain(int mailDomainId = 0, int websiteId = 0, bool webSiteDashBoard = false)
        {
            var viewModel = new MailDomainModel();


            if (mailDomainId > 0)
            {
                viewModel = mailDomainServiceClient.GetMailDomainDetails(mailDomainId);
            }

            else
            {
                viewModel.WebSiteDashBoard = webSiteDashBoard;
                viewModel.WebsiteId = websiteId;
                viewModel.Mode = DetailPageModes.add;
            }

            return View("AddMailDomain", viewModel);
        }

        [HttpPost]
        public ActionResult DeleteMailDomainWithResources()
        {
            var result = new BaseResultModel();
            result.Result = true;
            result.Message = "The Mail Domain was deleted successfully";
            result.Operation = OperationResult.Ok;
            result.ResultCode = "00";
            result.ReloadPage = true;
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        

        public ActionResult CheckResourcesForDeleteMailDomain(int mailDomainId)
        {
            var result = new BaseResultModel();
            result = mailDomainServiceClient.CheckResourcesForDeleteMailDomain(mailDomainId);
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        [HttpPost]
        public ActionResult SetMailDomain(MailDomainModel mailDomainModel)
        {
            var result = mailDomainServiceClient.SetMailDomain(mailDomainModel, upsert: true);

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        public PartialViewResult ListWebsiteMailDomains(int websiteId, string websiteName)
        {
            ViewBag.WebsiteId = websiteId;
            ViewBag.WebsiteName = websiteName;
            return PartialView("_DashboardList");
        }

        public PartialViewResult ListUserMailDomains(int userId, string userName)
        {
            ViewBag.UserId = userId;
            ViewBag.UserName = userName;
            return PartialView("_DashboardList");
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ImportMailDomain()
        {
            var viewModel = new ImportMailDomainModel();
            return View("ImportMailDomain", viewModel);
        }

        [HttpPost]
        public ActionResult ImportMailDomain(ImportMailDomainModel model)
        {
            return RedirectToAction("Index", "MailDomain");
        }
        [LayoutInjecter(Layouts.List)]
        public ActionResult ListMailDomainForSeletion(int serverId)
        {

            var model =
                mailDomainServiceClient.ListSystemMailDomains(serverId)
                    .Select(p => new AyncComboboxDataOptionModel(p.DomainName, p.DomainName))
                    .ToList();
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult ListSystemMailDomains(int serverId)
        {

            var model = mailDomainServiceClient.ListSystemMailDomains(serverId).Select(p => new AyncComboboxDataOptionModel(p.DomainName, p.DomainName)).ToList();
            return Json(model, JsonRequestBehavior.AllowGet);
        }
        public JsonResult ValidateUser(int userId, string userName)
        {
            switch (userId)
            {
                case -2:
                    return Json(new
                    {
                        UnAssigned = StringConstants.Unassigned,
                        MailDomainCount = websiteServiceClient.GetUnAssignedWebSiteCount()
                    }, JsonRequestBehavior.AllowGet);

                case -1:
                    return Json(new
                    {
                        AllUsers = StringConstants.AllUsers,
                        MailDomainCount = mailDomainServiceClient.GetMailDomainCount()
                    }, JsonRequestBehavior.AllowGet);

                default:
                    return Json(new
                    {
                        UserName = userName,
                        MailDomainCount = mailDomainServiceClient.ListUserMailDomailCount(userId)
                    }, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult ListAllMailDomainsCombobox()
        {
            var model = mailDomainServiceClient.ListAllMailDomains(null, null, null).Select(p => new AyncComboboxDataOptionModel(p.Id.ToString(), p.MailBoxName, false)).ToList();
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        private int StringToIntConvert(string r)
        {
            if (!string.IsNullOrWhiteSpace(r))
                if (r == StringConstants.Unassigned)
                    return -2;
                else if (r == StringConstants.AllUsers)
                    return -1;
                else
                    return int.Parse(r);
            else return 0;
        }





        public JsonResult GetMailDomainDetails(int mailDomainId)
        {
            var result = mailDomainServiceClient.GetMailDomainDetails(mailDomainId);

            return Json(result, JsonRequestBehavior.AllowGet);


        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddMailBox(int mailBoxId = 0, int mailDomainId = 0)
        {
            var viewModel = new MailBoxModel();

            if (mailBoxId > 0)
            {
                viewModel = mailDomainServiceClient.GetMailBoxDetails(mailBoxId);
            }

            else
            {
                viewModel.MailDomainId = mailDomainId;
                viewModel.Mode = DetailPageModes.add;
            }

            return View(viewModel);
        }

        [HttpPost]
        public ActionResult SetMailBox(MailBoxModel mailBoxModel)
        {
            mailBoxModel.UserId = StringToIntConvert(mailBoxModel.UserName);
            var result = mailDomainServiceClient.SetMailBox(mailBoxModel, true);
            return Json(result, JsonRequestBehavior.AllowGet);
        }



        [LayoutInjecter(Layouts.List)]
        public ActionResult MailBoxIndex(int mailDomainId, string mailDomainName = "")
        {
            var viewModel = new MailBoxListModel();
            viewModel.MailDomainId = mailDomainId;
            viewModel.MailDomainName = mailDomainName;
            return View(viewModel);
        }

        public PartialViewResult ListMailBoxes(MailBoxSearchModel searchModel)
        {
            var result = mailDomainServiceClient.ListMailBoxes(searchModel);
            return PartialView("_ListMailBoxes", result);
        }

        public ActionResult DeleteMailBox(int mailDomainId, int mailBoxId)
        {
            var result = mailDomainServiceClient.DeleteMailBox(mailDomainId, mailBoxId);
            return Json(result, JsonRequestBehavior.AllowGet);
        }


        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditMailBox(int mailBoxId, int mailDomainId = 0)
        {
            var viewModel = new UpdateMailBoxModel();
            viewModel = mailDomainServiceClient.GetMailBoxDetails(mailBoxId, mailDomainId);


            return View("AddMailBox", viewModel);
        }

        [HttpPost]
        public ActionResult UpdateMailBox(UpdateMailBoxModel mailBoxModel)
        {
            mailBoxModel.UserId = StringToIntConvert(mailBoxModel.UserName);
            var result = mailDomainServiceClient.UpdateMailBox(mailBoxModel);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAllMailBoxesCombo(int mailDomainId)
        {
            var model = mailDomainServiceClient.GetAllMailBox(mailDomainId).Where(w => w.PrimaryEmailAddress != null).Select(p => new AyncComboboxDataOptionModel(p.Id.ToString(),
                p.PrimaryEmailAddress, false)).ToList();
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult EmailAddressIndex(int mailDomainId, int mailBoxId, string mailBoxName, string mailDomainName)
        {
            var viewModel = new MailboxAliasListModel();
            viewModel.MailDomainId = mailDomainId;
            viewModel.MailBoxId = mailBoxId;
            viewModel.MailBoxName = mailBoxName;
            viewModel.MailDomainName = mailDomainName;
            return View(viewModel);
        }

        public PartialViewResult ListEmailAddresses(MailboxAliasSearchModel searchModel)
        {
            var result = mailDomainServiceClient.ListEmailAddresses(searchModel);
            return PartialView("_ListEmailAddresses", result);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddEmailAddress(int mailDomainId, int mailBoxId)
        {
            var viewModel = new MailboxAliasModel();
            viewModel.MailDomainId = mailDomainId;
            viewModel.MailBoxId = mailBoxId;
            return View("AddEmailAddress", viewModel);
        }


        [HttpPost]
        public ActionResult SetEmailAddress(MailboxAliasModel emailAddressModel)
        {

            var result = mailDomainServiceClient.SetEmailAddress(emailAddressModel, true);

            var jsonResult = new { UpdatedMode = result.UpdatedMode, ResultMessage = result.Message, EmailAddress = emailAddressModel.MailBoxName + "@" + emailAddressModel.MailDomainName };

            return Json(jsonResult, JsonRequestBehavior.AllowGet);
        }

        public ActionResult DeleteEmailAddress(int mailDomainId, int mailBoxId, string emailAddress)
        {
            var result = mailDomainServiceClient.DeleteMailboxAlias(mailDomainId, mailBoxId, emailAddress);
            return Json(result, JsonRequestBehavior.AllowGet);
        }


        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddDistributionList(int distributionListId = 0, int mailDomainId = 0)
        {
            var viewModel = new DistributionListModel();

            if (distributionListId > 0)
            {
                viewModel = mailDomainServiceClient.GetDistributionListDetails(distributionListId);
            }

            else
            {
                viewModel.MailDomainId = mailDomainId;
                viewModel.Mode = DetailPageModes.add;
            }

            return View(viewModel);
        }

        [HttpPost]

        public ActionResult SetDistributionList(DistributionListModel distributionListModel)
        {

            var result = mailDomainServiceClient.SetDistributionList(distributionListModel, true);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult DistributionListIndex(int mailDomainId, string mailDomainName)
        {
            var viewModel = new DistributionListListModel();
            viewModel.MailDomainId = mailDomainId;
            viewModel.MailDomainName = mailDomainName;
            return View(viewModel);
        }


        public PartialViewResult ListAllDistributionList(DistributionListSearchModel searchModel)
        {
            var result = mailDomainServiceClient.ListDistributionList(searchModel);
            return PartialView("_List", result);

        }

        public ActionResult DeleteDistributionList(int mailDomainId, string listName)
        {
            var result = mailDomainServiceClient.DeleteDistributionList(mailDomainId, listName);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditDistributionList(int distributionListId = 0, int mailDomainId = 0, string listName = "")
        {
            var viewModel = new DistributionListModel();

            viewModel = mailDomainServiceClient.GetDistributionListDetails(distributionListId, mailDomainId);


            return View("AddDistributionList", viewModel);
        }

        [HttpPost]

        public ActionResult UpdateDistributionList(DistributionListModel distributionListModel)
        {

            var result = mailDomainServiceClient.UpdateDistributionList(distributionListModel);
            return Json(result, JsonRequestBehavior.AllowGet);
        }


        public JsonResult GetServerInfo(int serverId, string providersList)
        {
            var result = mailDomainServiceClient.SetSettingsCommand(serverId, providersList);

            return Json(new
            {
                ServerId = result.ServerId,
                ProvisioningHost = result.ProvisioningHost,
                ProvisioningPassword = result.ProvisioningPassword,
                ProvisioningPort = result.ProvisioningPort,
                ProvisioningUsername = result.ProvisioningUsername,
                RemoteDefaultPath = result.RemoteDefaultPath,
                RemoteDomainPath = result.RemoteDomainPath,
                RemoteMailAliasPath = result.RemoteMailAliasPath,
                RemoteMailBoxPath = result.RemoteMailBoxPath

            }, JsonRequestBehavior.AllowGet);


        }
    }
}
