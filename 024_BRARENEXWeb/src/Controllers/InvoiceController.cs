using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constants.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.Resources;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Invoice;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Constants;

namespace BRARENEX.Web.Controllers
{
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
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int invoiceid)
        {
            var invoiceModel = _invoiceServiceClient.GetInvoice(CurrentUserId, invoiceid);
            invoiceModel.Countries = _userServiceClient.GetCountryList(null, null, CurrentUserGuid).ToList();
            ViewBag.SystemCountryId = AppConfiguration.SystemCountryId;
            return View(invoiceModel);
        }
        public ActionResult CancelInvoice(int invoiceid)
        {
            _invoiceServiceClient.CancelInvoice(CurrentUserId, invoiceid);
            return null;
        }
        public ActionResult ChargeBackInvoice(int invoiceid)
        {
            _invoiceServiceClient.ChargeBackInvoice(CurrentUserId, invoiceid);
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetInvoiceDetails(InvoiceSearchModel invoiceListSearch)
        {
            var invoiceModel = _invoiceServiceClient.GetInvoice(CurrentUserId, invoiceListSearch.InvoiceID);
            invoiceModel.UnitRate_Total = invoiceModel.InvoiceDetails.Sum(i => i.UnitRate) ?? 0;
            invoiceModel.Quantity_Total = invoiceModel.InvoiceDetails.Sum(i => i.Quantity) ?? 0;
            invoiceModel.Amount_Total = invoiceModel.InvoiceDetails.Sum(i => i.Amount) ?? 0;
            invoiceModel.VATAmount_Total = invoiceModel.InvoiceDetails.Sum(i => i.VATAmount) ?? 0;
            invoiceModel.TotalAmount_Total = invoiceModel.InvoiceDetails.Sum(i => i.TotalAmount) ?? 0;
            invoiceModel.HomeCenters = _userServiceClient.GetUserHomeAddress(CurrentUserId, (int)UserRoles.HomeCentre).Where(a=>a.RoleId == (int)UserRoles.HomeCentre).OrderBy(x => x.FullName).ToList();
            ViewBag.IsSearch = 1;
            return PartialView("InvoiceDetails", invoiceModel);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult UnbilledInvoiceItems(InvoiceSearchModel invoiceListSearch)
        {
            var invoiceSearch = _invoiceServiceClient.GetUnbilledInvoiceItems(CurrentUserId, invoiceListSearch.FormatUnbilledInvoiceSearch());
            invoiceSearch.Total_UnitRate = invoiceSearch.UnbilledInvoiceItems.Sum(i => i.UnitRate) ?? 0;
            invoiceSearch.Total_Quantity = invoiceSearch.UnbilledInvoiceItems.Sum(i => i.Quantity) ?? 0;
            invoiceSearch.Total_Amount = invoiceSearch.UnbilledInvoiceItems.Sum(i => i.Amount) ?? 0;
            invoiceSearch.Total_VATAmount = invoiceSearch.UnbilledInvoiceItems.Sum(i => i.VATAmount) ?? 0;
            invoiceSearch.Total_TotalAmount = invoiceSearch.UnbilledInvoiceItems.Sum(i => i.TotalAmount) ?? 0;
            return PartialView("InvoiceDetails", invoiceSearch);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult MyUnbilledInvoiceItems(InvoiceSearchModel invoiceListSearch)
        {
            var invoiceSearch = _invoiceServiceClient.GetUnbilledInvoiceItems(CurrentUserId, invoiceListSearch.FormatUnbilledInvoiceSearch());
            return PartialView("InvoiceDetails", invoiceSearch);
        }
        #endregion
        #region "Home Centre - Invoices"

        [LayoutInjecter(Layouts.List)]
        public ActionResult InvoicesListIndex(InvoiceSearchModel invoiceListSearch)
        {
            invoiceListSearch.InvoiceListUrl = Url.Action("InvoicesList", "Invoice");
            invoiceListSearch.MyInvoicesUrl = Url.Action("InvoicesListIndex", "Invoice");
            return View(invoiceListSearch);
        }

        public PartialViewResult InvoicesList(InvoiceSearchModel invoiceListSearch)
        {
            var invoices = _invoiceServiceClient.GetInvoicesList(CurrentUserId, invoiceListSearch.FormatInvoicesListSearch());
            ViewBag.IsSearch = invoiceListSearch.IsSearch;
            return PartialView("InvoicesList", invoices);
        }

        #endregion

        #region "Home Carer - Invoices"

        [LayoutInjecter(Layouts.List)]
        public ActionResult MyInvoicesIndex(InvoiceSearchModel invoiceListSearch)
        {
            invoiceListSearch.InvoiceListUrl = Url.Action("MyInvoicesList", "Invoice");
            return View(invoiceListSearch);
        }

        public PartialViewResult MyInvoicesList(InvoiceSearchModel invoiceListSearch)
        {
            if (AppConfiguration.IsOsMobile)
            {
                invoiceListSearch.FilterDateFrom = @System.DateTime.Now.AddMonths(-3).ToShortDateString();
                invoiceListSearch.FilterDateTo = @System.DateTime.Now.AddHours(timezoneOffset).ToString();
            }
                var invoices = _invoiceServiceClient.GetInvoicesList(CurrentUserId, invoiceListSearch.FormatInvoicesListSearch());

            ViewBag.IsSearch = invoiceListSearch.IsSearch;
            return PartialView("MyInvoicesList", invoices);
        }
        #endregion

        #region "Home Carer - Unbilled Users"
        [LayoutInjecter(Layouts.List)]
        public ActionResult UnbilledUsersIndex(InvoiceSearchModel user)
        {
            user.DatasourceListSearchUrl = Url.Action("UnbilledUsersList", "Invoice");
            return View(user);
        }
        public PartialViewResult UnbilledUsersList(InvoiceSearchModel invoiceSearchModel)
        {

            var users = _invoiceServiceClient.GetUnbilledUsers(user =>
            {
                user.FilterUserId = CurrentUserId;
                user.FilterText1 = invoiceSearchModel.FirstName;
                user.Page = invoiceSearchModel.PageNumber;
                user.PageSize = invoiceSearchModel.PageSize;
                user.SortColumn = invoiceSearchModel.SortColumn;
                user.SortOrder = invoiceSearchModel.SortOrder;
            }, CurrentUserGuid);

            ViewBag.IsSearch = invoiceSearchModel.IsSearch;
            return PartialView("InvoicesUsersList", users);
        }
        #endregion
    }
}
