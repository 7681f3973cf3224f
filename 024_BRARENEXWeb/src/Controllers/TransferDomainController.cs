/*
 * Serves the signed-in user's domain-transfer pages: a list page filled by a partial view, a form
 * that orders a transfer at a chosen registrar, and deletion of a transfer. The data-bearing
 * actions go through one transfer service client created with the controller. A posted form
 * redirects back to the GET form and carries its outcome in TempData, so the form view must read
 * those TempData keys. Invalid input re-renders the form directly instead of redirecting.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.DomainRegistrant;
using BRARENEX.Web.Models.TransferDomain;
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

        /// <summary>
        /// The signed-in user's transfers.
        /// </summary>
        public PartialViewResult ListTransferDomains(TransferedDomainSearchModel searchModel)
        {
            // A missing search model or a null service answer becomes an empty model, so the
            // partial view always gets a non-null model.
            var transfers = _trasferDomainService.SearchTransferedDomain(searchModel ?? new TransferedDomainSearchModel(), UserContext.UserId) ?? new TransferedDomainsModel();
            // The list is forced non-null too, so the view can enumerate it without checks.
            transfers.TransferedDomains = transfers.TransferedDomains ?? new List<TransferedDomainModel>();
            return PartialView("ListTransferDomains", transfers);
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult TransferDomain()
        {
            return TransferDomainForm(new TransferedDomainModel());
        }

        /// <summary>
        /// Orders the transfer at the registrar chosen; the form shows the outcome (the registrar's status of
        /// the order, or its reason for refusing), or the fields the form still lacks.
        /// </summary>
        [HttpPost]
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult TransferDomain(TransferedDomainModel inputModel)
        {
            // Re-rendering rather than redirecting keeps the entered values and field errors, and
            // the registrar list is reloaded for the view.
            if (!ModelState.IsValid)
            {
                return TransferDomainForm(inputModel);
            }
            // Only a form carrying an existing id, for example TransferId 7, is looked up. A new
            // transfer with id 0 goes straight to saving.
            if (inputModel.TransferId > 0)
            {
                TransferedDomainModel queryResult = _trasferDomainService.GetTransferDomainByTransferDomainId(inputModel.TransferId);
                if (queryResult != null)
                {
                    // A found transfer is not saved again; only the exists message reaches the
                    // form.
                    TempData["MessageTransferDomainExists"] = Localizer.T("transfer-domain", "DomainNameExists");
                    return RedirectToAction("TransferDomain");
                }
            }
            var resultAddDomain = _trasferDomainService.SaveTransferDomain(inputModel, UserContext.UserId);
            if (resultAddDomain.IsSuccess)
            {
                // The localized success text is followed by the status from the save result.
                TempData["MessageTransferDomain"] = Localizer.T("transfer-domain", "TransferDomainMessageSuccess") + " " + resultAddDomain.Status;
            }
            else
            {
                TempData["MessageTransferDomainFailure"] = Localizer.T("transfer-domain", "TransferDomainMessageFailure") + " " + resultAddDomain.ErrorDesc;
            }
            // Redirecting in both outcomes means a browser refresh reloads the form instead of
            // posting the order again.
            return RedirectToAction("TransferDomain");
        }

        public ActionResult DeleteTransferDomain(int transferId)
        {
            var result = _trasferDomainService.DeleteTransferDomain(transferId);
            // The same localized text serves both Ajax and plain callers.
            var message = Localizer.T("transfer-domain", result.IsSuccess ? "DeleteSuccessMessage" : "DeleteErrorMessage");
            if (Request.IsAjaxRequest())
            {
                return Json(new { success = result.IsSuccess, message = message }, JsonRequestBehavior.AllowGet);
            }
            // The TempData key depends on the outcome, so the Index page can style the message as
            // success or failure.
            TempData[result.IsSuccess ? "MessageTransferDomain" : "MessageTransferDomainFailure"] = message;
            return RedirectToAction("Index");
        }

        /// <summary>
        /// The transfer form with the registrars to order it at.
        /// </summary>
        private ActionResult TransferDomainForm(TransferedDomainModel model)
        {
            var registrants = _trasferDomainService.GetDomainRegistrants();
            // ViewBag.Registrants is never null: it falls back to an empty list when the service
            // returns nothing.
            ViewBag.Registrants = registrants == null || registrants.DomainRegistrants == null
                ? new List<DomainRegistrantModel>()
                : registrants.DomainRegistrants;
            return View("TransferDomain", model);
        }
    }
}
