/*
 * Serves invoice pages by calling the invoice service client and shaping its results for views.
 * The private helpers fetch from the service and swap a null result or null collection for an
 * empty one, so views can enumerate without null checks. The cancel, charge-back and generate
 * actions are POSTs that put a localized outcome string in TempData under "InvoiceStatus" and
 * redirect. Index and InvoicesListIndex then read that string into ViewBag.StatusMessage on the
 * next GET, so refreshing the page does not repeat the POST.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Invoice;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Invoices through the back end's billing/Invoices routes: those the signed-in owner issued and those it was
    /// billed, an invoice's detail (cancel and charge-back), the unbilled items and the users that have them, and
    /// today's invoices.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class InvoiceController : BaseController
    {
        private readonly InvoicesServiceClient _invoiceServiceClient;
        private readonly UsersServiceClient _userServiceClient;
        private readonly ReportServiceClient _reportServiceClient;
        public InvoiceController()
        {
            _invoiceServiceClient = new InvoicesServiceClient();
            _userServiceClient = new UsersServiceClient();
            _reportServiceClient = new ReportServiceClient();
        }

        #region "Invoice Details"
        /// <summary>
        /// An invoice with what can be done to it (cancel, charge back, pay).
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int invoiceid)
        {
            // Invoice returns null only when the service returns no invoice; throwing a 404 here
            // stops the view from getting a null model.
            var invoiceModel = Invoice(invoiceid);
            if (invoiceModel == null)
            {
                throw new HttpException(404, "The invoice you are looking for is not available.");
            }
            // The value is written by CancelInvoice or ChargeBackInvoice just before their
            // redirect; reading TempData marks it for removal, so a later refresh shows no
            // message.
            ViewBag.StatusMessage = TempData["InvoiceStatus"];
            return View(invoiceModel);
        }

        [HttpPost]
        public ActionResult CancelInvoice(int invoiceid)
        {
            // The invoice id goes back as a route value named invoiceid, matching Index's
            // parameter, so the redirect lands on the same invoice.
            TempData["InvoiceStatus"] = Outcome(_invoiceServiceClient.CancelInvoice(invoiceid), "Cancelled");
            return RedirectToAction("Index", new { invoiceid });
        }

        [HttpPost]
        public ActionResult ChargeBackInvoice(int invoiceid)
        {
            TempData["InvoiceStatus"] = Outcome(_invoiceServiceClient.ChargeBackInvoice(invoiceid), "ChargedBack");
            return RedirectToAction("Index", new { invoiceid });
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetInvoiceDetails(InvoiceSearchModel invoiceListSearch)
        {
            var invoiceModel = Invoice(invoiceListSearch.InvoiceId);
            ViewBag.IsSearch = 1;
            return PartialView("InvoiceDetails", invoiceModel);
        }

        /// <summary>
        /// A user's unbilled items (the signed-in user's when none is given).
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult UnbilledInvoiceItems(InvoiceSearchModel invoiceListSearch, string userName = "")
        {
            // UnbilledItems also sets ViewBag.UnbilledAmount as a side effect; userName only
            // reaches the view through ViewBag and plays no part in the search.
            var items = UnbilledItems(invoiceListSearch);
            ViewBag.UserName = userName;
            return View("UnbilledInvoiceItems", items);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult MyUnbilledInvoiceItems(InvoiceSearchModel invoiceListSearch)
        {
            // Any UserId sent with the request is overwritten, so this page only ever lists the
            // signed-in user's own items.
            invoiceListSearch.UserId = UserContext.UserId;
            ViewBag.hFlag = invoiceListSearch.hFlag;
            return View("MyUnbilledInvoiceItems", UnbilledItems(invoiceListSearch));
        }
        #endregion
        #region "Invoices the owner issued"

        [LayoutInjecter(Layouts.List)]
        public ActionResult InvoicesListIndex(InvoiceSearchModel invoiceListSearch)
        {
            ViewBag.StatusMessage = TempData["InvoiceStatus"];
            return View(invoiceListSearch);
        }

        public PartialViewResult InvoicesList(InvoiceSearchModel invoiceListSearch)
        {
            // Flag is forced rather than taken from the request: null makes GetInvoices return the
            // issued list, while MyInvoicesList sets "my" for the billed list through the same
            // helper.
            invoiceListSearch.Flag = null;
            return PartialView("InvoicesList", List(invoiceListSearch));
        }

        /// <summary>
        /// Today's invoices of the signed-in owner's users.
        /// </summary>
        [HttpPost]
        public ActionResult GenerateTodayInvoices()
        {
            // Redirecting to InvoicesListIndex lets that page show the outcome stored in TempData.
            TempData["InvoiceStatus"] = Outcome(_invoiceServiceClient.GenerateTodayInvoices(), "InvoicesGenerated");
            return RedirectToAction("InvoicesListIndex");
        }

        #endregion

        #region "Invoices the user was billed"

        [LayoutInjecter(Layouts.List)]
        public ActionResult MyInvoicesIndex(InvoiceSearchModel invoiceListSearch)
        {
            return View(invoiceListSearch);
        }

        public PartialViewResult MyInvoicesList(InvoiceSearchModel invoiceListSearch)
        {
            invoiceListSearch.Flag = "my";
            return PartialView("MyInvoicesList", List(invoiceListSearch));
        }
        #endregion

        #region "Unbilled Users"
        [LayoutInjecter(Layouts.List)]
        public ActionResult UnbilledUsersIndex(InvoiceSearchModel user)
        {
            return View("UnbilledUsersIndex", new TemplateModel());
        }
        public PartialViewResult UnbilledUsersList(InvoiceSearchModel invoiceSearchModel)
        {
            // A null result becomes an empty model and a null list becomes an empty list, so the
            // partial can enumerate it directly.
            var users = _invoiceServiceClient.GetUnbilledUsers(invoiceSearchModel) ?? new UnbilledUsersModel();
            users.UnbilledUsers = users.UnbilledUsers ?? new List<UnbilledUserModel>();
            return PartialView("UnbilledUsersList", users);
        }
        #endregion

        #region Helpers

        /// <summary>
        /// The invoice with its totals over its items; null when there is none.
        /// </summary>
        private InvoiceModel Invoice(int invoiceId)
        {
            var invoiceModel = _invoiceServiceClient.GetInvoiceDetails(invoiceId);
            if (invoiceModel == null)
            {
                return null;
            }
            // Both collections are made non-null so views can loop over items and tax rules
            // without checks.
            invoiceModel.InvoiceDetails = invoiceModel.InvoiceDetails ?? new List<InvoiceDetailModel>();
            invoiceModel.TaxRules = invoiceModel.TaxRules ?? new List<Models.BillingConfig.TaxRuleModel>();
            return invoiceModel;
        }

        private InvoicesListModel List(InvoiceSearchModel search)
        {
            var invoices = _invoiceServiceClient.GetInvoices(search) ?? new InvoicesListModel();
            invoices.Invoices = invoices.Invoices ?? new List<InvoiceListModel>();
            // Paging values come from the request, not the service response, so the pager reflects
            // the page that was asked for.
            invoices.CurrentPage = search.CurrentPage;
            invoices.PageSize = search.PageSize;
            return invoices;
        }

        private InvoiceItemsModel UnbilledItems(InvoiceSearchModel search)
        {
            var items = _invoiceServiceClient.GetUnbilledInvoiceItems(search) ?? new InvoiceItemsModel();
            items.InvoiceDetails = items.InvoiceDetails ?? new List<InvoiceDetailModel>();
            // Summed after the null swap, so an empty or missing list gives 0; items of 10.50 and
            // 4.50 give 15.00.
            ViewBag.UnbilledAmount = items.InvoiceDetails.Sum(i => i.Amount);
            return items;
        }

        /// <summary>
        /// What the page says of a call: done, or the back end's reason.
        /// </summary>
        private static string Outcome(StatusModel status, string doneKey)
        {
            // Checked in order: a successful status gives the localized text under doneKey; a null
            // status gives the "NotDone" text; a failed status gives ErrorDesc, or ErrorCode when
            // ErrorDesc is null. For example, Outcome(null, "Cancelled") yields the "NotDone"
            // text, not the "Cancelled" text.
            return status != null && status.IsSuccess ? Localizer.T("billing", doneKey) : status == null ? Localizer.T("billing", "NotDone") : status.ErrorDesc ?? status.ErrorCode;
        }

        #endregion
    }
}
