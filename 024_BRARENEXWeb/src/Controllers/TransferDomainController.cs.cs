using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.Utility;
using BRARENEX.Web.Models.Domain;
using BRARENEX.Web.Authentication;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common;
using BRARENEX.Web.Enums;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.TransferResource;
using BRARENEX.Web.Models.TransferDomain;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Constants;
namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class TransferDomainController : BaseController
    {
        private readonly TransferDomainServiceClient _trasferDomainService;
        public TransferDomainController()
        {
            _trasferDomainService = new TransferDomainServiceClient();
        }
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult Index()
        {
            return View(new TransferedDomainSearchModel());
        }
        public PartialViewResult ListTransferDomains(TransferedDomainSearchModel searchModel)
        {
            var ownerOnlyQuery = (searchModel.MyAssets) ? (int)ResourceOwnerEnum.Own : (int)ResourceOwnerEnum.None;
            ListDataTable = _trasferDomainService.SearchTransferedDomain(searchModel, LoggedUserId, ownerOnlyQuery);
            return PartialView(Constants.TransferDomainList);
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult TransferDomain()
        {
            return View(new TransferedDomainModel());
        }

        [HttpPost]
        public ActionResult TransferDomain(TransferedDomainModel inputModel)
        {

            if (inputModel.TransferedDomainId.HasValue && inputModel.TransferedDomainId.Value > 0)
            {
                TransferedDomainModel queryResult = _trasferDomainService.GetTransferDomainByTransferDomainId(inputModel.TransferedDomainId.Value);

                if (queryResult != null)
                {
                    TempData["MessageTransferDomainExists"] = Constants.DomainNameExists;
                    return RedirectToAction("TransferDomain");
                }
            }
            ActionStatus resultAddDomain = _trasferDomainService.SaveTransferDomain(inputModel, LoggedUserId);
            if (resultAddDomain.ActionSuccess)
            {
                TempData["MessageTransferDomain"] = Constants.TransferDomainMessageSuccess;
            }
            else
            {
                TempData["MessageTransferDomainFailure"] = Constants.TransferDomainMessageFailure;
            }

            return RedirectToAction("TransferDomain");
        }


        public ActionResult DeleteTransferDomain(int transferId)
        {
            ActionStatus result = _trasferDomainService.DeleteTransferDomain(transferId);
            if (result.ActionSuccess)
            {
                if (Request.Headers[Constants.XRequestedWith] != null && Request.Headers[Constants.XRequestedWith] != null && Request.Headers[Constants.XRequestedWith] == Constants.OldSiteAuto)
                {
                    return Json("{\"success\":true,\"message\":\"" + Constants.DeleteSuccessMessage + "\"}", JsonRequestBehavior.AllowGet);
                }
                else
                {
                    TempData["MessageTransferDomain"] = Constants.DeleteSuccessMessage;

                    return RedirectToAction("Index");
                }
            }
            else
            {
                if (Request.Headers[Constants.XRequestedWith] != null && Request.Headers[Constants.XRequestedWith] != null && Request.Headers[Constants.XRequestedWith] == Constants.OldSiteAuto)
                {
                    return Json("{\"success\":false,\"message\":\"" + Constants.DeleteErrorMessage + "\"}", JsonRequestBehavior.AllowGet);
                }
                else
                {
                    Statusler.Add(ToUserActionStatus(result));
                }
                return RedirectToAction("Index");
            }
        }
    }
}
