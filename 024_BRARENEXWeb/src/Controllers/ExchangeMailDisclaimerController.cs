/*
 * Serves the pages for an organization's Exchange mail disclaimer and passes each request to the
 * disclaimer service client. The list page gets a search model that holds the organization ID, and
 * ListMailDisclaimers returns the disclaimers as a partial view. One form serves both add and
 * edit: the GET sets IsUpdate, and the POST reads it back to choose between the update and add
 * calls. Delete and enable/disable address the disclaimer only by organization, then redirect to
 * the list.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
   /// <summary>
   /// With a read-only session, requests can read session data but not write it, so concurrent
   /// requests from one session are not serialized on the session lock.
   /// </summary>
   [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ExchangeMailDisclaimerController : BaseController
    {
        private readonly ExchangeMailDisclaimerServiceClient _exchangeMailDisclaimerServiceClient;

        public ExchangeMailDisclaimerController()
        {
            _exchangeMailDisclaimerServiceClient = new ExchangeMailDisclaimerServiceClient();
        }
        
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName)
        {
            ExchangeMailDisclaimerSearchModel searchModel = new ExchangeMailDisclaimerSearchModel();
            searchModel.OrganizationId = organizationId;
            // The organization name reaches the view only when one was passed, and is left unset
            // otherwise.
            if (!string.IsNullOrEmpty(organizationName))
            {
                ViewBag.OrganizationName = organizationName;
            }
            return View(searchModel);
        }

        public PartialViewResult ListMailDisclaimers(ExchangeMailDisclaimerSearchModel searchModel)
        {
            // The organization's disclaimers as the back end lists them.
            return PartialView(_exchangeMailDisclaimerServiceClient.GetAllExchangeMailDisclaimer(searchModel));
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        [ValidateRights("ExchangeMailDisclaimer-AddExchangeMailDisclaimer", PermissionActions.Alert)]
        public ActionResult AddMailDisclaimer(int organizationId, bool isUpdate = false)
        {
            // The model stays null unless an update was asked for and the back end listed a
            // disclaimer, and the next steps replace null with an empty model.
            ExchangeMailDisclaimerModel model = null;
            if (isUpdate)
            {
                // An organization has one disclaimer: the one the back end lists for it is edited.
                var dataResult = _exchangeMailDisclaimerServiceClient.GetAllExchangeMailDisclaimer(new ExchangeMailDisclaimerSearchModel { OrganizationId = organizationId });
                if (dataResult != null && dataResult.MailDisclaimers != null)
                {
                    model = dataResult.MailDisclaimers.FirstOrDefault();
                }
            }
            model = model ?? new ExchangeMailDisclaimerModel();
            // The route's organization ID is set on every model, including one loaded from the
            // back end.
            model.OrganizationId = organizationId;
            // The form posts as an update only when one was asked for and the model shown has a
            // DisplayName. Otherwise the same page posts as an add.
            model.IsUpdate = isUpdate && model.DisplayName != null;
            return View(model);
        }

        [HttpPost]
        public ActionResult AddMailDisclaimer(ExchangeMailDisclaimerModel model)
        {
            if (ModelState.IsValid)
            {
                StatusModel saved;
                // IsUpdate comes back from the posted form, so it is the value the GET action set.
                if (model.IsUpdate)
                {
                    saved = _exchangeMailDisclaimerServiceClient.UpdateExchangeMailDisclaimer(model);
                }
                else
                {
                    saved = _exchangeMailDisclaimerServiceClient.AddExchangeMailDisclaimer(model);
                }

                // a disclaimer the back end refused shows the form again with its reason
                if (saved != null && saved.IsSuccess)
                    return RedirectToAction("Index", new { organizationId = model.OrganizationId });
                // The message falls back from ErrorDesc to ErrorCode to a localized
                // unsuccessful-update or unsuccessful-add text, chosen by IsUpdate.
                ModelState.AddModelError(string.Empty, saved?.ErrorDesc ?? saved?.ErrorCode ?? ResourceManager.GetResource(model.IsUpdate ? ResourceKeys.UnsuccessfulUpdate : ResourceKeys.UnsuccessfulAdd));
            }
            return View(model);
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeMailDisclaimer-AddExchangeMailDisclaimer", PermissionActions.Alert)]
        public ActionResult DeleteMailDisclaimer(int organizationId)
        {
            // Only the organization ID is sent, since the disclaimer is addressed by its
            // organization.
            _exchangeMailDisclaimerServiceClient.DeleteJMailDisclaimer(organizationId);
            return RedirectToAction("Index", new { organizationId = organizationId });
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeMailDisclaimer-AddExchangeMailDisclaimer", PermissionActions.Alert)]
        public ActionResult EnDisableMailDisclaimer(bool isDisabled, int organizationId)
        {
            // The model sent carries only the organization ID and isDisabled, passed on unchanged
            // as IsDisabled.
            _exchangeMailDisclaimerServiceClient.EnableDisableMailDisclaimer(new ExchangeMailDisclaimerModel { OrganizationId = organizationId, IsDisabled = isDisabled });
            return RedirectToAction("Index", new { organizationId = organizationId });
        }
    }
}
