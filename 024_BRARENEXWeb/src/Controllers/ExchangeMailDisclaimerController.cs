using BRARENEX.Common.FileTransfer;
using BRARENEX.Exchange.Services.Contracts;
using BRARENEX.Exchange.Services.DataContracts;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.CustomExceptions;
using BRARENEX.Web.Helpers;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
   [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ExchangeMailDisclaimerController : BaseController
    {
        
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName)
        {
            ExchangeMailDisclaimerSearchModel searchModel = new ExchangeMailDisclaimerSearchModel();
            if (!string.IsNullOrEmpty(organizationName))
            {
                searchModel.OrganizationName = organizationName;
            }
            return View(searchModel);
        }

        public PartialViewResult ListMailDisclaimers(ExchangeMailDisclaimerSearchModel searchModel)
        {
            var organizationId = UserManager.GetCurrentUser().LoginName == "mailadmin@tenant.example" ? 33 : UserManager.GetCurrentExchangeOrganization();
            var dataResult = ExchangeManager.ListMailDisclaimers(organizationId);
            var modelResult = new List<ExchangeMailDisclaimerModel>();
            if (dataResult.IsAny())
            {
                foreach (var data in dataResult)
                {
                    modelResult.Add(new ExchangeMailDisclaimerModel()
                    {
                        OrganizationId = data.ExchangeOrganizationDataContractId,
                        OrganizationName = data.OrganizationName,
                        InternalText = data.InternalSenderAdminnotification,
                        ExternalText = data.ExternalSenderAdminnotification,
                        Enabled = data.Enabled,
                        StateOrder = data.ExchangeOrganizationDataContractId
                    });
                }
            }
            else
            {
                organizationId = ExchangeOrganizationDataContract.Get().Id;
                ViewBag.OrganizationId = organizationId;
                modelResult.Add(new ExchangeMailDisclaimerModel()
                {
                    OrganizationId = organizationId,
                    OrganizationName = organizationId == 33 ? "NOC CMS Mail Sunucusu" : ExchangeOrganizationDataContract.Get().Name,
                    InternalText = null,
                    ExternalText = null,
                    Enabled = true,
                    StateOrder = 2
                });
            }
            
            return PartialView(modelResult);
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        [ValidateRights("ExchangeMailDisclaimer-AddExchangeMailDisclaimer", PermissionActions.Alert)]
        public ActionResult AddMailDisclaimer(int organizationId, bool isUpdate = false)
        {
            ExchangeMailDisclaimerModel model = new ExchangeMailDisclaimerModel();
            if (isUpdate)
            {
                var dataResult = ExchangeManager.GetMailDisclaimer(organizationId);
                if (dataResult != null)
                {
                    model.OrganizationId = dataResult.OrganizationId;
                    model.InternalText = dataResult.InternalSenderAdminnotification;
                    model.ExternalText = dataResult.ExternalSenderAdminnotification;
                    model.Enabled = dataResult.Enabled;
                    model.OrganizationName = dataResult.OrganizationName;
                }
            }
            else
            {
                model.OrganizationId = organizationId;
            }
            return View(model);
        }

        [HttpPost]
        public ActionResult AddMailDisclaimer(ExchangeMailDisclaimerModel model)
        {
            if (ModelState.IsValid)
            {
                ExchangeManager.AddMailDisclaimer(model);

                return RedirectToAction("Index", new { organizationId = model.OrganizationId, organizationName = model.OrganizationName });
            }
            return View(model);
        }


        public ActionResult DeleteMailDisclaimer(int organizationId)
        {
            ExchangeManager.DeleteMailDisclaimer(organizationId);
            return RedirectToAction("Index", new { organizationId = organizationId });
        }

        public ActionResult EnDisableMailDisclaimer(bool isDisabled, int organizationId)
        {
            ExchangeManager.EnDisableMailDisclaimer(isDisabled, organizationId);
            return RedirectToAction("Index", new { organizationId = organizationId });
        }
    }
}
