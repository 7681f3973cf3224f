/*
 * Serves the report pages: user quota reports, the billing dashboard and its summaries, Exchange
 * mailbox and custom reports, and dynamic reports with their filters. Most pages come in two
 * parts. A full-view action renders the page and its links, and a partial-view or JSON action,
 * called from that page, fetches the records through one of the service clients the constructor
 * creates. Per-request data for the views travels in ViewBag. A custom report's form is built by
 * AddExchangeCustomReport, posted to SaveExchangeCustomReport, and rebuilt by calling
 * AddExchangeCustomReport again, so a status message set before that call reaches the form.
 */
#region User NameSpaces

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Invoice;
using BRARENEX.Web.Models.Payment;
using BRARENEX.Web.Models.Plan;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json.Linq;

#endregion User NameSpaces

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Session is read-only: actions such as LoadQuotaReports may read the signed-in user from it,
    /// but nothing here can write to it.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ReportController : BaseController
    {
        #region Service Implementation.

        /// <summary>
        /// Every report, billing-stats, Exchange report and dynamic-report call goes through this
        /// client.
        /// </summary>
        private readonly ReportServiceClient _reportServiceClient;
        private readonly ResourceServiceClient _rs;
        private readonly PlanServiceClient _ps;
        private readonly BillingConfigServiceClient _bcs;
        /// <summary>
        /// Read by PaymentsReceived and RecentPaymentsByMe.
        /// </summary>
        private readonly PaymentServiceClient _pms;
        /// <summary>
        /// Read by MyInvoiceStats and PendingPayments; Pending then filters what it returns.
        /// </summary>
        private readonly InvoicesServiceClient _ivs;
        /// <summary>
        /// Read by the sold-plans branches of the billing summaries and by RecentSoldPlansByUser.
        /// </summary>
        private readonly SoldPlanServiceClient _sps;
        /// <summary>
        /// Read by RecentPurchasePlansByMe.
        /// </summary>
        private readonly PurchasedPlanServiceClient _pps;
        /// <summary>
        /// Read by GetQuotaReport to turn a typed user name into an id.
        /// </summary>
        private readonly UsersServiceClient _usc;

        /// <summary>
        /// The name of a custom report's column check box is its column's name after this, so that
        /// no column takes the name of a field of the report's form (its server, ServerRoleId).
        /// </summary>
        private const string ColumnField = "Column_";

        /// <summary>
        /// Parameterless, so the framework can build the controller itself; it creates each client
        /// once per controller instance.
        /// </summary>
        public ReportController()
        {
            _reportServiceClient = new ReportServiceClient();
            _rs = new ResourceServiceClient();
            _ps = new PlanServiceClient();
            _bcs = new BillingConfigServiceClient();
            _pms = new PaymentServiceClient();
            _ivs = new InvoicesServiceClient();
            _sps = new SoldPlanServiceClient();
            _pps = new PurchasedPlanServiceClient();
            _usc = new UsersServiceClient();
        }

        #endregion Service Implementation.

        #region Actions

        #region Quota Report

        /// <summary>
        /// One user's quota page. detailFlag is only handed on to the view through ViewBag.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetQuotaReport(int userId = 0, string userName = null, bool detailFlag = false)
        {
            try
            {
                // a name typed: the report of the user of that name, one's own name one's own (the back end's report has
                // no name to search on, and its user list holds the caller's users, not the caller)
                userId = string.IsNullOrEmpty(userName) ? userId : string.Equals(userName, Identity.UserName, StringComparison.OrdinalIgnoreCase) ? Identity.UserId : _usc.GetUserIdByName(userName, 0);
                // A name was typed but the lookup gave 0, so no user has that name; a status page
                // says so rather than running the report for id 0.
                if (userId == 0 && !string.IsNullOrEmpty(userName))
                {
                    return View("~/Views/Shared/Status.cshtml", new ErrorMsgModel { Title = Resource.ManageResources, ErrorDesc = "There is no user " + userName + ".", IsSuccess = false });
                }
                // The typed name goes to the back end both as UserName and as SearchString, next
                // to the resolved id.
                var quotaSummary = _reportServiceClient.GetQuotaReport(new UserQuotaSearchModel()
                {
                    UserId = userId,
                    UserName = userName,
                    SearchString = userName
                });

                ViewBag.DetailFlag = detailFlag;
                return View("GetQuotaReport", quotaSummary.ReportResources);
            }
            catch (Exception exception)
            {
                // Any failure, including a failed name lookup, ends on the shared status page
                // under the Manage Resources title.
                return DisplayUserExceptionMessage(exception, "ManageResources", Resource.ManageResources,
                    Resource.ManageResources);
            }
        }

        /// <summary>
        /// Page shell only: the search model goes into ViewBag, and the list itself is fetched by
        /// QuotaReportList.
        /// </summary>
        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult QuotaReports()
        {
            var reportSearchModel = new ReportsSearchModel();
            LoadQuotaReports(reportSearchModel);

            return View("QuotaReports");
        }
        #endregion Quota Report

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Only the search's UserId reaches the back end. TotalCount is the number of resources
        /// returned, not a server-side total, and neither TotalCount nor PageSize is set when the
        /// list is empty.
        /// </summary>
        public PartialViewResult QuotaReportList(ReportsSearchModel reportSearchModel)
        {
            try
            {
                var reports = _reportServiceClient.GetQuotaReport(new QuotaReportSearchModel { UserId = reportSearchModel.UserId });
                if (reports.ReportResources != null && reports.ReportResources.Count > 0)
                {
                    ViewBag.TotalCount = reports.ReportResources.Count;
                    ViewBag.PageSize = reportSearchModel.PageSize;
                }
                return PartialView("_QuotaReports", reports);
            }
            catch (Exception exception)
            {
                // On failure the partial view gets no model, only the formatted message and a
                // count of 0.
                LogException(exception);

                ViewBag.StatusMessage = FormatExceptionForView(exception);
                ViewBag.StatusClass = "failure_message";
                ViewBag.TotalCount = 0;
                return PartialView("_QuotaReports");
            }
        }
        /// <summary>
        /// Renders both sub-menus to HTML strings on the search model. The filter menu has one
        /// absolute link (BaseURL setting plus the route) to BillingFilterReports for each filter
        /// report of every group, ordered by display name.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult BillingReport(BillingReportSearchModel user)
        {
            user.SubHeader = RenderViewToString("_BillingReportMenuItems", new List<MenuItemModel>());
            user.FilterReportSubHeader = RenderViewToString("_BillingFilterMenuItems", _reportServiceClient.GetAllBillingFilterReports(new BillingFilterReportSearchModel()).BillingFilterReports.Select(i => new MultiBCModel
            {
                Display = i.DisplayName,
                Url = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("BillingFilterReports",
                    "Report", new { groupId = i.BillingReportGroupId,groupName=i.DisplayName }),
            }).ToList().OrderBy(i => i.Display));
            return View("BillingReport", user);
        }

        /// <summary>
        /// Passes the posted search straight to the back end; the current page goes back through
        /// ViewBag for the pager.
        /// </summary>
        public PartialViewResult BillingReportList(BillingReportSearchModel billingReportSearch)
        {
            try
            {
                var billingReport = _reportServiceClient.GetBillingReport(billingReportSearch);
                ViewBag.CurrentPageIndex = billingReportSearch.CurrentPage;
                return PartialView("_BillingReportList", billingReport.BillingReports);
            }
            catch (Exception exception)
            {
                LogException(exception);

                ViewBag.StatusMessage = FormatExceptionForView(exception);
                ViewBag.StatusClass = "failure_message";
                ViewBag.TotalCount = 0;
                return PartialView("_BillingReportList");
            }
        }

        /// <summary>
        /// Starts the stats page on access type 1, the total-invoices summary, with the dashboard's
        /// six summaries as its menu.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult BillingStats()
        {
            BillingStatsSearchModel model = GetBillingFilterSubHeader(1, SubHeaderNames.UserDashboardFilterSubMenus);
            ViewBag.BackLink = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("BillingReport", "Report");
            ViewBag.IsUserView = false;
            return View("BillingStats", model);
        }

        /// <summary>
        /// AccessType picks the summary view, 1 to 6 in the order of GetBillingFilterSubHeader's
        /// menu. Any other value leaves _page null, and MVC then falls back to the view named after
        /// the action, UserBillingDashboard.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult UserBillingDashboard(BillingReportSearchModel billingReportSearch)
        {
            string _page = null;
            // Links to dynamic report groups 1, 6 and 5 under their captions; the view builds
            // user, vendor and server links from these.
            ViewBag.UserBaseLink = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("DynamicReports", "Report", new { groupId = 1, reportGroup = "User Quota" });
            ViewBag.VendorBaseLink = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("DynamicReports", "Report", new { groupId = 6, reportGroup = "Vendor Quota" });
            ViewBag.ServerBaseLink = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("DynamicReports", "Report", new { groupId = 5, reportGroup = "Server Quota" });
            switch (billingReportSearch.AccessType)
            {
                case 1:
                    _page = "TotalInvoicesSummary";
                    break;

                case 2:
                    _page = "PaidInvoicesSummary";
                    break;

                case 3:
                    _page = "PendingInvoicesSummary";
                    break;

                case 4:
                    _page = "OutgoingFromMeSummary";
                    break;

                case 5:
                    _page = "IncomingToMeSummary";
                    break;

                case 6:
                    _page = "TaxSummary";
                    break;
            }
            return View(_page, billingReportSearch);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult VendorBillingDashboard(int userId = 0)
        {
            // The dashboard's model comes from the SetAccessType helper for the given user id; 0
            // is passed on unchanged.
            return View("VendorBillingDashboard", Common.Helpers.Common.SetAccessType(userId));
        }

        /// <summary>
        /// Maps AccessType to a summary partial: 1 total invoices, 2 only the paid amount, 3 sold
        /// plans, 4 this user's stats toward the owner, 5 the owner's stats toward this user. Every
        /// other value, 6 or 0 included, shows the tax summary.
        /// </summary>
        public ActionResult UserBillingSummary(BillingStatsSearchModel billingStatsSearch)
        {
            object billingStatsSummary;

            switch (billingStatsSearch.AccessType)
            {
                case 1:
                    billingStatsSummary = _reportServiceClient.GetClientInvoiceStats(billingStatsSearch.UserId);
                    return PartialView("_TotalInvoicesSummary", billingStatsSummary);

                case 2:
                    billingStatsSummary = new BillingStatsSummaryModel() { PaidMoney = _reportServiceClient.GetClientInvoiceStats(billingStatsSearch.UserId).TotalPaidInvoicesAmount };
                    return PartialView("_PaidInvoicesSummary", billingStatsSummary);

                case 3:
                    // The sold-plans search carries its own user id, so the request's UserId is
                    // copied into it first; a request without SoldPlansSearch bound fails here.
                    billingStatsSearch.SoldPlansSearch.UserId = billingStatsSearch.UserId;
                    billingStatsSummary = _sps.GetAllSoldPlans(billingStatsSearch.SoldPlansSearch);
                    return PartialView("_PendingPaymentsSummary", billingStatsSummary);

                case 4:
                    var myInvoice = _reportServiceClient.GetUserbillingStatsTowardOwner(billingStatsSearch.UserId);
                    return PartialView("_OutgoingFromMeSummary", myInvoice);

                case 5:
                    var incommingInvoice = _reportServiceClient.GetOwnerbillingStatsTowardsChild(billingStatsSearch.UserId);
                    return PartialView("_IncomingToMeSummary", incommingInvoice);

                default:
                    // The tax summary reads the same owner-towards-child stats as case 5, for the
                    // request's user id.
                    var breakdown = new PurchasedPlanModel { UserId = billingStatsSearch.UserId };
                    var taxBreakDown = _reportServiceClient.GetOwnerbillingStatsTowardsChild(breakdown.UserId);
                    return PartialView("_TaxSummary", taxBreakDown);
            }
        }

        /// <summary>
        /// Same mapping as UserBillingSummary, kept as a separate copy: a change to one does not
        /// reach the other.
        /// </summary>
        public ActionResult VendorBillingSummary(BillingStatsSearchModel billingStatsSearch)
        {
            object billingStatsSummary;

            switch (billingStatsSearch.AccessType)
            {
                case 1:
                    billingStatsSummary = _reportServiceClient.GetClientInvoiceStats(billingStatsSearch.UserId);
                    return PartialView("_TotalInvoicesSummary", billingStatsSummary);

                case 2:
                    billingStatsSummary = new BillingStatsSummaryModel() { PaidMoney = _reportServiceClient.GetClientInvoiceStats(billingStatsSearch.UserId).TotalPaidInvoicesAmount };
                    return PartialView("_PaidInvoicesSummary", billingStatsSummary);

                case 3:
                    billingStatsSearch.SoldPlansSearch.UserId = billingStatsSearch.UserId;
                    billingStatsSummary = _sps.GetAllSoldPlans(billingStatsSearch.SoldPlansSearch);
                    return PartialView("_PendingPaymentsSummary", billingStatsSummary);

                case 4:
                    var myInvoice = _reportServiceClient.GetUserbillingStatsTowardOwner(billingStatsSearch.UserId);
                    return PartialView("_OutgoingFromMeSummary", myInvoice);

                case 5:
                    var incommingInvoice = _reportServiceClient.GetOwnerbillingStatsTowardsChild(billingStatsSearch.UserId);
                    return PartialView("_IncomingToMeSummary", incommingInvoice);

                default:
                    var breakdown = new PurchasedPlanModel { UserId = billingStatsSearch.UserId };
                    var taxBreakDown = _reportServiceClient.GetOwnerbillingStatsTowardsChild(breakdown.UserId);
                    return PartialView("_TaxSummary", taxBreakDown);
            }
        }

        /// <summary>
        /// A vendor profile sees the user's invoices still to be paid, grouped by servers; anyone
        /// else sees the user's stats toward the owner.
        /// </summary>
        public ActionResult MyInvoiceStats(BillingStatsSearchModel billingStatsSearch)
        {
            if (Common.Helpers.Common.IsAccessingVendorProfile())
            {
                var pendingPaymentsSummary = Pending(_ivs.GetInvoices(new InvoiceSearchModel { UserId = billingStatsSearch.UserId }));

                return PartialView("_PendingPaymentsByServers", pendingPaymentsSummary);
            }
            var myInvoice = _reportServiceClient.GetUserbillingStatsTowardOwner(billingStatsSearch.UserId);
            return PartialView("_PendingPayments", myInvoice);
        }

        public ActionResult PendingPayments()
        {
            // No search field is set, so which invoices come back is left to the back end's
            // defaults; Pending then keeps the due and partly paid ones.
            var pendingPaymentsSummary = Pending(_ivs.GetInvoices(new InvoiceSearchModel()));
            return PartialView("_PendingPaymentsByServers", pendingPaymentsSummary);
        }

        public ActionResult TaxReceived()
        {
            // Passes the UserId a fresh PurchasedPlanModel starts with, not an id taken from the
            // request.
            var taxBreakDown = _reportServiceClient.GetOwnerbillingStatsTowardsChild(new PurchasedPlanModel().UserId);
            return PartialView("_TaxReceived", taxBreakDown);
        }
        public ActionResult PaymentsReceived()
        {
            // IncludeUsersPayments asks for the users' payments too. A null result reaches the
            // view as null.
            var paidPaymentsUserWise = _pms.GetAllPayments(new PaymentSearchModel { IncludeUsersPayments = true });
            // the cards the gateways declined are listed with the payments but were not received
            if (paidPaymentsUserWise != null)
                paidPaymentsUserWise.Payments = paidPaymentsUserWise.Payments?.Where(p => p.PaymentId > 0).ToList();
            return PartialView("_PaymentsReceivedByUsers", paidPaymentsUserWise);
        }
        public ActionResult TotalOutgoingSubscriptions()
        {
            // Renders the partial with no model.
            return PartialView("_TotalOutgoingSubscriptions");

        }

        
        /// <summary>
        /// ReportType names the back-end report and RecordCount asks for 5 records. The user search
        /// is fixed to page 1 of 10, sorted by name descending, with SearchValue "Active". The next
        /// two actions differ only in ReportType, SearchValue and view.
        /// </summary>
        public ActionResult RecentPaymentsByUsers(BillingReportSearchModel billingReportSearch)
        {
            billingReportSearch.ReportType = "RecentPaymentsByUsers";
            billingReportSearch.RecordCount = 5;
            billingReportSearch.IsFilterView = false;
            var _usersSearch = new UsersSearchModel();
            _usersSearch.AccessType = 1;
            _usersSearch.SortBy = "Name";
            _usersSearch.SortOrder = "Desc";
            _usersSearch.PageSize = 10;
            _usersSearch.CurrentPage = 1;
            _usersSearch.TotalCount = 10;
            _usersSearch.SearchString = "";
            _usersSearch.SearchValue = "Active";
            billingReportSearch.UsersSearch = _usersSearch;
            var billingReport = _reportServiceClient.GetBillingReport(billingReportSearch);
            return PartialView("_ListPaymentsByUsers", billingReport.BillingReports);
        }

        /// <summary>
        /// Same as RecentPaymentsByUsers, with SearchValue "InActive".
        /// </summary>
        public ActionResult RecentUserInvoices(BillingReportSearchModel billingReportSearch)
        {
            billingReportSearch.ReportType = "RecentUserInvoices";
            billingReportSearch.RecordCount = 5;
            billingReportSearch.IsFilterView = false;
            var _usersSearch = new UsersSearchModel();
            _usersSearch.AccessType = 1;
            _usersSearch.SortBy = "Name";
            _usersSearch.SortOrder = "Desc";
            _usersSearch.PageSize = 10;
            _usersSearch.CurrentPage = 1;
            _usersSearch.TotalCount = 10;
            _usersSearch.SearchString = "";
            _usersSearch.SearchValue = "InActive";
            billingReportSearch.UsersSearch = _usersSearch;
            var billingReport = _reportServiceClient.GetBillingReport(billingReportSearch);
            return PartialView("_ListUserInvoices", billingReport.BillingReports);
        }

        /// <summary>
        /// Same as RecentPaymentsByUsers, with SearchValue "Pending".
        /// </summary>
        public ActionResult RecentInvoicesReceivedByMe(BillingReportSearchModel billingReportSearch)
        {
            billingReportSearch.ReportType = "RecentInvoicesReceivedByMe";
            billingReportSearch.RecordCount = 5;
            billingReportSearch.IsFilterView = false;
            var _usersSearch = new UsersSearchModel();
            _usersSearch.AccessType = 1;
            _usersSearch.SortBy = "Name";
            _usersSearch.SortOrder = "Desc";
            _usersSearch.PageSize = 10;
            _usersSearch.CurrentPage = 1;
            _usersSearch.TotalCount = 10;
            _usersSearch.SearchString = "";
            _usersSearch.SearchValue = "Pending";
            billingReportSearch.UsersSearch = _usersSearch;
            var billingReport = _reportServiceClient.GetBillingReport(billingReportSearch);
            return PartialView("_ListInvoicesReceivedByMe", billingReport.BillingReports);
        }

        /// <summary>
        /// The query is built afresh: the request's user, outgoing payments, newest first by
        /// DateEntered, one page of any size, limited to 5 records. The posted PaymentsSearch must
        /// be bound, since its RecordCount is set first.
        /// </summary>
        public ActionResult RecentPaymentsByMe(BillingStatsSearchModel billingStatsSearch)
        {
            billingStatsSearch.PaymentsSearch.RecordCount = 5;
            var paymentsSummay = _pms.GetAllPayments(new PaymentSearchModel() { PageSize = int.MaxValue, SortBy = "DateEntered", SortOrder = "desc", UserId = billingStatsSearch.UserId, Flag = "Outgoing", RecordCount = 5 });
            return PartialView("_ListRecentPaymentsByMe", paymentsSummay.Payments);
        }

        /// <summary>
        /// The posted sold-plans search is narrowed to 5 plans whose user payment status is
        /// Pending; its other fields, user id included, come from the request.
        /// </summary>
        public ActionResult RecentSoldPlansByUser(BillingStatsSearchModel billingStatsSearch)
        {
            billingStatsSearch.SoldPlansSearch.RecordCount = 5;
            billingStatsSearch.SoldPlansSearch.SearchCondition = "UserPaymentStatus";
            billingStatsSearch.SoldPlansSearch.SearchString = "Pending";
            IList<SoldPlanModel> IlstRecentSoldPlansByUser = _sps.GetAllSoldPlans(billingStatsSearch.SoldPlansSearch).SoldPlans;
            return PartialView("_ListRecentSoldPlansByUser", IlstRecentSoldPlansByUser);
        }

        public ActionResult RecentPurchasePlansByMe()
        {
            // No user id is set; the search asks for page 1 of 5 active plans, newest first by
            // DateEntered.
            var purchasePlanSearchModel = new PurchasedPlanModel
            {
                RecordCount = 5,
                PageSize = 5,
                SortBy = "DateEntered",
                SortOrder = "Desc",
                CurrentPage = 1,
                SearchString = "Active"
            };
            IList<SoldPlanModel> IlstRecentPurchasePlansByMe = _pps.GetAllSoldPlans(purchasePlanSearchModel).SoldPlans;
            return PartialView("_ListRecentPurchasePlansByMe", IlstRecentPurchasePlansByMe);
        }

        /// <summary>
        /// Page shell: the group id and caption go to the view through ViewBag, and the back link
        /// returns to BillingReport.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult BillingFilterReportsIndex(int groupId = 0,string menuCaption="")
        {
            ViewBag.groupId = groupId;
            ViewBag.groupName = menuCaption;
            ViewBag.BackLink = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("BillingReport", "Report");
            return View();
        }
        #region Filter Reports
        /// <summary>
        /// Shows one group's filter reports, plus an empty add form for that group with the name
        /// "No Name", not monthly and not a recent-filter report.
        /// </summary>
        public ActionResult BillingFilterReports(int groupId,string groupName="")
        {
            var billingFilterReport = _reportServiceClient.GetAllBillingFilterReports(new BillingFilterReportSearchModel
            {
                BillingReportGroupId = groupId,

            });
            var model = new BillingFilterReport
            {
                BillingFilterReports = billingFilterReport.BillingFilterReports,
                AddBillingFilterReportModel = new AddBillingFilterReportModel { BillingReportGroupId = groupId, ReportName = "No Name", MonthlyFlag = false, IsRecentFilterReport = false },
                GroupName=groupName
            };
            ViewBag.HideAddNewLink = false;
            return View("BillingFilterReports", model);
        }


        /// <summary>
        /// Shows the user search for picking a customer: page 1 of 10 active users, sorted by name
        /// descending, with the add link hidden.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddCustomerFilterReport(int grouptId, int userId)
        {
            ViewBag.HideAddNewLink = true;
            var _usersSearch = new UsersSearchModel();
            _usersSearch.AccessType = 1;
            _usersSearch.SortBy = "Name";
            _usersSearch.SortOrder = "Desc";
            _usersSearch.PageSize = 10;
            _usersSearch.CurrentPage = 1;
            _usersSearch.TotalCount = 10;
            _usersSearch.SearchString = "";
            _usersSearch.SearchValue = "Active";
            return View("BillingUserSearch", _usersSearch);
        }


        /// <summary>
        /// After a customer is picked, shows the group's filter reports with an add form for that
        /// customer. Unlike BillingFilterReports, the form is monthly, carries the user id and a
        /// report id of 0, and the model has no GroupName.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult SetCustomerFilterReport(AddBillingFilterReportModel user)
        {
            try
            {
                var billingFilterReport = _reportServiceClient.GetAllBillingFilterReports(new BillingFilterReportSearchModel
                {
                    BillingReportGroupId = user.BillingReportGroupId,

                });
                var model = new BillingFilterReport
                {
                    BillingFilterReports = billingFilterReport.BillingFilterReports,
                    AddBillingFilterReportModel = new AddBillingFilterReportModel { BillingReportGroupId = user.BillingReportGroupId, ReportName = "No Name", MonthlyFlag = true, UserBillingReportId = 0, IsRecentFilterReport = false, UserId = user.UserId }
                };
                return View("BillingFilterReports", model);
            }
            catch (Exception exception)
            {
                return DisplayUserExceptionMessage(exception, "BillingReports", Resource.BillingReports, Resource.BillingReports);
            }

        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ExchangeServerUsageReport()
        {
            // Mailbox statistics over all mailbox servers.
            MailboxStatsReportModel exchangeServerOverriew = GetExchangeServerOverview();
            return View("ExchangeUsageReport", exchangeServerOverriew);
        }

        /// <summary>
        /// Same back-end call as ExchangeServerMailboxListReport; only the partial view differs.
        /// </summary>
        public ActionResult ExchangeServerMailboxStatsReport(MailboxReportSearchModel search)
        {
            IList<ExchangeMailboxReportModel> exgMailboxList = _reportServiceClient.GetExchangeServerMailboxListReport(search).Mailboxes;
            ViewBag.CurrentPageIndex = search.CurrentPage;
            return PartialView("_MailBoxStatsReport", exgMailboxList);
        }

        /// <summary>
        /// Page shell for one server role; the list comes from ExchangeServerMailboxListReport.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult ExchangeServerMailboxListReportIndex(int serverRoleId, string serverName)
        {
            ViewBag.RoleId = serverRoleId;
            ViewBag.ServerName = serverName;
            return View("MailBoxServersReport");
        }

        public ActionResult ExchangeServerMailboxListReport(MailboxReportSearchModel search)
        {
            IList<ExchangeMailboxReportModel> exgMailboxList = _reportServiceClient.GetExchangeServerMailboxListReport(search).Mailboxes;
            ViewBag.CurrentPageIndex = search.CurrentPage;
            return PartialView("_MailBoxList", exgMailboxList);
        }

        #endregion Filter Reports
        /// <summary>
        /// Builds the custom report form. reportId 0 gives a new report that offers the columns of
        /// every mailbox role; any other id loads that report and offers the columns of its saved
        /// roles. SaveExchangeCustomReport also calls this to redisplay the form, so a status in
        /// ViewBag survives.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddExchangeCustomReport(int reportId = 0)
        {
            IList<MenuItemModel> columns = new List<MenuItemModel>();
            // Starts as an empty list; both branches below replace it with the rendered check-box
            // HTML.
            ViewBag.Columns = columns;
            ViewBag.Added = true;
            ExchangeCustomReportModel exgReportModel = new ExchangeCustomReportModel();

            if (reportId != 0)
            {
                exgReportModel = _reportServiceClient.GetCustomReportDetails(reportId);
                // The report's saved role ids pick its columns.
                columns = _reportServiceClient.GetReportColumns(exgReportModel.MailboxRoleIDsList).ToList<MenuItemModel>();

                // Columns are kept once per translated name, then become check boxes named
                // ColumnField plus the column name. Example: roles 3 and 7 both offering "Size"
                // give one box, from whichever role came first.
                IList<MenuItemModel> otherFilterColumns = ConvertColumnsToMultiBCModel(AppendOtherFilterColumns(columns));

                string _otherFilters = RenderViewToString("_ReportColumns", otherFilterColumns);

                ViewBag.Columns = _otherFilters;
                ViewBag.MailBoxFilter = exgReportModel.MailboxRoleIDs;

                ViewBag.Added = true;
            }
            else
            {
                exgReportModel.ReportId = 0;
                // a new report offers the columns of the mailbox roles it can read
                columns = _reportServiceClient.GetReportColumns(GetMailBoxRoles().Select(r => int.Parse(r.SystemName)).ToList()).ToList<MenuItemModel>();
                ViewBag.Columns = RenderViewToString("_ReportColumns", ConvertColumnsToMultiBCModel(AppendOtherFilterColumns(columns)));
            }

            // The roles appear twice: rendered as the _MNU menu, and as a drop-down whose value is
            // the role id as text, the form SystemName holds it in.
            var mailBoxRoles = GetMailBoxRoles();
            string mlbBCItems = RenderViewToString("_MNU", mailBoxRoles);

            ViewBag.MailBoxRoles = mlbBCItems;
            ViewBag.ServerRoles = new SelectList(mailBoxRoles, "SystemName", "DisplayName");
            ViewBag.BackLink = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("ExchangeCustomReportIndex",
                    "Report");

            return View("AddExchangeReport", exgReportModel);
        }

        /// <summary>
        /// Checks the chosen roles' columns, works out the selected columns, then saves a new
        /// report or updates an existing one. A new report comes back to its form; an existing one
        /// is shown with its records. Every failure redisplays the form through
        /// AddExchangeCustomReport with a failure message.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult SaveExchangeCustomReport(ExchangeCustomReportModel exgReportModel, FormCollection inputData)
        {
            var columns = _reportServiceClient.GetReportColumns(exgReportModel.MailboxRoleIDsList);
            // Two columns of the chosen roles sharing a translated name would give two boxes with
            // one label. Example: roles 3 and 7 both offering "Size" make a group of 2, and the
            // save is refused.
            if (columns.GroupBy(test => test.TranslatedName).Any(grp => grp.Count() > 1))
            {
                ViewBag.StatusClass = "failure_message";
                ViewBag.StatusMessage = Resource.ExchangeReportColumnsException;
                return AddExchangeCustomReport(exgReportModel.ReportId);
            }
            // a new report with no mailbox role picked reads the columns its form offered (its roles' columns, each once)
            if (exgReportModel.ReportId == 0 && !exgReportModel.MailboxRoleIDsList.Any())
                columns = AppendOtherFilterColumns(_reportServiceClient.GetReportColumns(GetMailBoxRoles().Select(r => int.Parse(r.SystemName)).ToList())).OfType<ExchReportColumnModel>().ToList();

            // For a new report, a column is selected when a posted form key equals ColumnField
            // plus its name. Its ColumnOrder is that key's posted value: "Column_X" posted as "2"
            // gives column X, order 2. A missing value counts as 0, and a non-numeric value makes
            // int.Parse throw.
            IList<ExchReportColumnModel> exgSelectedcolumns;
            if (exgReportModel.ReportId == 0)
            {
                exgSelectedcolumns =
                    (from column in columns
                     from selectedColumn in inputData.AllKeys
                     where selectedColumn == ColumnField + column.ColumnName
                     select column
                    ).
                        Select(c => new ExchReportColumnModel
                        {
                            ColumnName = c.ColumnName,
                            TranslatedName = c.TranslatedName,
                            ServerRoleId = c.ServerRoleId,
                            ColumnOrder = int.Parse(inputData[ColumnField + c.ColumnName] ?? "0")
                        }).ToList();
            }
            else
            {
                // the back end keeps a report's columns as its output fields
                exgSelectedcolumns = (_reportServiceClient.GetCustomReportDetails(exgReportModel.ReportId).ExchangeCustomReportOutputFields ?? new List<ExchangeCustomReportOutputFieldModel>())
                    .Select(f => new ExchReportColumnModel { ColumnName = f.FieldName }).ToList();
            }

            // The same selected columns go out both as ColumnNames and as output fields.
            exgReportModel.ColumnNames = exgSelectedcolumns;
            // the back end runs the report for its output fields
            exgReportModel.ExchangeCustomReportOutputFields = exgSelectedcolumns.Select(c => new ExchangeCustomReportOutputFieldModel { FieldName = c.ColumnName }).ToList();
            // For an update the posted model is the one shown afterwards; a new report is replaced
            // by what the save returns, which carries its id.
            ExchangeCustomReportModel report = exgReportModel;
            if (exgReportModel.ReportId == 0)
            {
                report = _reportServiceClient.SaveExchangeCustomReport(exgReportModel);
                // A new report that failed to save goes back to the form with the back end's
                // message.
                if (!report.IsSuccess)
                {
                    ViewBag.StatusClass = "failure_message";
                    ViewBag.StatusMessage = report.ErrorDesc;
                    return AddExchangeCustomReport(exgReportModel.ReportId);
                }
            }
            else
            {
                // a saved report is changed, not added again
                var status = _reportServiceClient.UpdateExgCustomReport(exgReportModel);
                // A null status counts as a failure; the message shown is then null.
                if (status == null || !status.IsSuccess)
                {
                    ViewBag.StatusClass = "failure_message";
                    ViewBag.StatusMessage = status?.ErrorDesc;
                    return AddExchangeCustomReport(exgReportModel.ReportId);
                }
            }

            // After adding, the form is rebuilt from the same columns and roles. Sucess and Added
            // are the flags the view reads to show the report was saved.
            if (exgReportModel.ReportId == 0)
            {
                IList<MenuItemModel> mailboxRoles = GetMailBoxRoles();

                IList<MenuItemModel> otherFilterColumns = ConvertColumnsToMultiBCModel(AppendOtherFilterColumns(columns));

                string _otherFilters = RenderViewToString("_ReportColumns", otherFilterColumns);

                ViewBag.Columns = _otherFilters;
                ViewBag.MailBoxRoles = RenderViewToString("_MNU", mailboxRoles);
                ViewBag.ServerRoles = new SelectList(mailboxRoles, "SystemName", "DisplayName");
                ViewBag.MailBoxFilter = exgReportModel.MailboxRoleIDs;
                ViewBag.Sucess = true;
                ViewBag.Added = false;
                // the form comes back with the saved report's id, not the 0 it was posted with
                ModelState.Remove("ReportId");
            }
            else
            {
                // the saved report is shown with its records, as GenerateCustomReport shows them
                ViewBag.ReportData = _reportServiceClient.CreateGenericReport(exgReportModel.ReportId);
                ViewBag.BackLink = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("ExchangeCustomReportIndex",
                    "Report");
                return View("DisplayCustomReport", report);
            }

            // Renders the saved report, with its new id, in the add form.
            return View("AddExchangeReport", report);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ExchangeCustomReportIndex()
        {
            return View();
        }

        /// <summary>
        /// Unlike QuotaReportList, TotalCount here is the back end's TotalRecords. It is set only
        /// when the page has reports.
        /// </summary>
        public PartialViewResult ListExchangeCustomReports(ExchangeCustomReportSearchModel customeReportSearch)
        {
            try
            {
                var reports = _reportServiceClient.GetAllExchangeCustomReports(customeReportSearch);
                if (reports.ExchangeCustomReports != null && reports.ExchangeCustomReports.Count > 0)
                {
                    ViewBag.TotalCount = reports.TotalRecords;
                    ViewBag.PageSize = customeReportSearch.PageSize;
                }
                return PartialView("_ListExchangeCustomReports", reports);
            }
            catch (Exception exception)
            {
                LogException(exception);

                ViewBag.StatusMessage = FormatExceptionForView(exception);
                ViewBag.StatusClass = "failure_message";
                ViewBag.TotalCount = 0;
                return PartialView("_ListExchangeCustomReports");
            }
        }

        /// <summary>
        /// Two calls: the report's definition becomes the model, and its generated records go
        /// through ViewBag.ReportData.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GenerateCustomReport(int reportId)
        {
            var report = _reportServiceClient.GetCustomReportDetails(reportId);
            var reportData = _reportServiceClient.CreateGenericReport(reportId);
            ViewBag.ReportData = reportData;
            ViewBag.BackLink = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("ExchangeCustomReportIndex",
                    "Report");
            return View("DisplayCustomReport", report);
        }

        /// <summary>
        /// Requires the anti-forgery token. Returning null gives an empty response, whatever the
        /// back end did.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteCustomReport(int reportId)
        {
            _reportServiceClient.DeleteCustomReport(reportId);
            return null;
        }

        public FileContentResult DownloadCSV(int reportId)
        {
            var reportData = _reportServiceClient.GenerateCustomReportText(new ExchangeCustomReportModel { ReportId = reportId, DownloadFlag = true });
            // Despite its name, fileName holds the CSV text. Only the exact sequences
            // "<HTML>\n<BODY>" and "</BODY>\n</HTML>" are removed, plus every "&nbsp;". Example:
            // "<HTML>\n<BODY>a,b</BODY>\n</HTML>" becomes "a,b".
            var fileName = reportData.Replace("<HTML>\n<BODY>", "").Replace("</BODY>\n</HTML>", "").Replace("&nbsp;", "");
            // Encoded as UTF-8 with no byte-order mark and sent as CustomReport.csv.
            byte[] fileBytes = System.Text.Encoding.UTF8.GetBytes(fileName);
            const string fileType = "Application/Text";
            const string csvFileName = "CustomReport.csv";
            return File(fileBytes, fileType, csvFileName);
        }

        public ActionResult DownloadXML(int reportId)
        {
            var reportData = _reportServiceClient.GenerateCustomReportText(new ExchangeCustomReportModel { ReportId = reportId, DownloadFlag = true, DownloadType = "XML" });
            // A null report becomes an empty file holding just a newline; otherwise the server's
            // newline is added after the XML.
            byte[] xmlBytes = System.Text.Encoding.UTF8.GetBytes((reportData ?? string.Empty) + Environment.NewLine);

            return File(
                xmlBytes,
                "text/xml",
                "Report.xml"
                );
        }

        #region Dynamic Reports

        /// <summary>
        /// Page shell for one dynamic report group; the back link returns to BillingReport.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult DyanmicReportIndex(int groupId, string menuCaption = "")
        {
            ViewBag.GroupId = groupId;
            ViewBag.GroupName = menuCaption;
            ViewBag.BackLink = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("BillingReport", "Report");
            return View();
        }

        #region Filter Reports

        public ActionResult DynamicReports(int groupId, string reportGroup = "")
        {
            // Lists every dynamic report of the group; the model also carries the group's id and
            // caption for the view's links.
            var dynamicReports = _reportServiceClient.GetAllDynamicReports(new DynamicReportsSearchModel { GroupId = groupId, RecordCount = -1 }).DynamicReports;
            var model = new DynamicReports
            {
                DynamicReportsList = dynamicReports,
                DynamicReportGroup = reportGroup,
                GroupId = groupId
            };
            ViewBag.HideAddNewLink = false;
            return View("DynamicReports", model);
        }

        /// <summary>
        /// Page shell for one dynamic report; the back link returns to its group's list.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult ReportIndex(string dynamicReportName, int reportId, int groupId = 0, string reportGroup = "")
        {
            ViewBag.ReportId = reportId;
            ViewBag.DynamicReportGroup = reportGroup;
            ViewBag.DynamicReportName = dynamicReportName;
            ViewBag.BackLink = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("DynamicReports", "Report", new { groupId = groupId, reportGroup = reportGroup });
            return View();
        }

        /// <summary>
        /// Passes the posted search through. On success TotalCount is set from TotalRecords even
        /// when it is 0.
        /// </summary>
        public PartialViewResult ListReport(DynamicReportsSearchModel report)
        {
            try
            {
                var reports = _reportServiceClient.GetAllDynamicReports(report);
                ViewBag.TotalCount = reports.TotalRecords;
                ViewBag.PageSize = report.PageSize;
                return PartialView("_DynamicReports", reports);
            }
            catch (Exception exception)
            {
                LogException(exception);
                ViewBag.StatusMessage = FormatExceptionForView(exception);
                ViewBag.StatusClass = "failure_message";
                ViewBag.TotalCount = 0;
                return PartialView("_DynamicReports");
            }
        }

        /// <summary>
        /// Writes a dynamic report as CSV. A filterId other than 0 sends one filter with only its
        /// id set, the other fields empty; 0 sends no filter. Every row must be a JSON object, or
        /// the cast throws.
        /// </summary>
        public FileContentResult DownloadReport(string dynamicReportName, int filterId = 0)
        {
            var report = _reportServiceClient.GetDynamicReport(new DynamicReportsSearchModel { SearchString = dynamicReportName, FilterCollection = filterId != 0 ? new List<DynamicReportFilterModel> { new DynamicReportFilterModel { FilterId = filterId, FilterValue = string.Empty, ColumnName = string.Empty, ColumnDataType = string.Empty } } : new List<DynamicReportFilterModel>() }).Report.Cast<Newtonsoft.Json.Linq.JObject>().ToList();
            // The columns are the union of every row's property names, in order of first
            // appearance, so rows with different fields still line up.
            var columns = report.SelectMany(row => row.Properties().Select(p => p.Name)).Distinct().ToList();
            // A row missing a column gives null, which is written as nothing. A property holding
            // an object or array cannot be cast to string and throws. The (IList<object>) cast in
            // the projection builds a List<IList<object>>, which is what the cast of the data
            // further down needs.
            var reportDtlsDic = new Dictionary<string, object> { { "columns", columns }, { "data", report.Select(row => (IList<object>)columns.Select(c => (object)(string)row[c]).ToList()).ToList() } };
            var buffer = new System.Text.StringBuilder();
            const string comma = ",";
            const string newLine = "\n";
            // The file opens with two empty lines. Every following line starts with a comma, so
            // its first field is empty. Example: columns Name and Count with one row gives
            // "\n\n,Name,Count\n,a,1".
            buffer.Append(newLine);
            buffer.Append(newLine);
            object reportColumns = reportDtlsDic["columns"];
            foreach (string column in (IList<string>)reportColumns)
            {
                buffer.Append(comma);
                buffer.Append(column);
            }

            object reportData = reportDtlsDic["data"];

            foreach (IList<object> dataRow in (IList<IList<object>>)reportData)
            {
                buffer.Append(newLine);
                foreach (object rowData in dataRow)
                {
                    buffer.Append(comma);
                    buffer.Append(rowData);
                }
            }

            byte[] fileBytes = System.Text.Encoding.UTF8.GetBytes(buffer.ToString());
            const string fileType = "Application/Text";
            // Spaces in the report name become underscores: "User Login" gives User_Login.csv.
            string csvFileName = dynamicReportName.Replace(" ", "_") + ".csv";
            return File(fileBytes, fileType, csvFileName);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddFilter(int reportId)
        {
            // The back link always carries the name "User Login", whichever report the filter
            // belongs to. Message tells the shared add/edit view which mode it is in.
            ViewBag.BackLink = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("ReportIndex", "Report", new { reportId = reportId, dynamicReportName = "User Login" });
            ViewBag.Message = "Add";
            return View("~/Views/Report/AddEditFilter.cshtml");
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditFilter(int reportId, int filterId)
        {
            ViewBag.BackLink = ConfigurationManager.AppSettings["BaseURL"] + Url.Action("ReportIndex", "Report", new { reportId = reportId, dynamicReportName = "User Login" });
            // Reads all of the report's filters and keeps the one with this id. If none matches,
            // the view gets no model and shows an empty form.
            var filters = _reportServiceClient.GetAllReportFilters(reportId).Filters.Where(f => f.FilterId == filterId).ToList();
            ViewBag.Message = "Edit";
            return filters.Count <= 0 ? View("~/Views/Report/AddEditFilter.cshtml") : View("~/Views/Report/AddEditFilter.cshtml", filters[0]);
        }

        [HttpPost]
        public ActionResult AddUpdateFilter(DynamicReportFilterModel filterModel)
        {
            // The posted ColumnName must equal one of the report's column aliases; otherwise First
            // throws. The filter is rebuilt from that column's id, alias and type, keeping the
            // posted value and filter id.
            IList<DynamicReportColumnModel> columnsList = _reportServiceClient.GetDynamicReportColumns(filterModel.ReportId).DynamicReportsColumn;
            DynamicReportFilterModel model = columnsList.Where(assignColumn => assignColumn.ColumnAlias == filterModel.ColumnName).Select(dynamicColumn => new DynamicReportFilterModel { ReportId = dynamicColumn.DynamicReportId, ColumnId = dynamicColumn.ColoumnId, ColumnName = dynamicColumn.ColumnAlias, ColumnDataType = dynamicColumn.ColumnType, FilterValue = filterModel.FilterValue, FilterId = filterModel.FilterId }).First();
            // A FilterId above 0 edits an existing filter, 0 or less adds one. The back end's
            // reply goes back as JSON.
            object result = model.FilterId > 0 ? (object)_reportServiceClient.EditDynamicReportFilter(model) : _reportServiceClient.AddDynamicReportFilter(model);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAllReportFilters(int reportId)
        {
            var filters = _reportServiceClient.GetAllReportFilters(reportId).Filters;
            return Json(filters, JsonRequestBehavior.AllowGet);
        }

        public JsonResult DeleteDynamicReportFilter(int reportId, int filterId)
        {
            var actionStatus = _reportServiceClient.DeleteDynamicReportFilter(reportId, filterId);
            return Json(actionStatus, JsonRequestBehavior.AllowGet);
        }

        #endregion Filter Reports

        #endregion Dynamic Reports

        #endregion Actions

        #region Private Methods

        /// <summary>
        /// The page of a report that failed: the exception logged and its message shown under the page's title.
        /// </summary>
        private ActionResult DisplayUserExceptionMessage(Exception exception, string pageName, string title, string header)
        {
            // Sets the page name, title and heading for the layout; the status view shows the
            // formatted exception message.
            LogException(exception);
            ViewBag.PageName = pageName;
            ViewBag.Title = title;
            ViewBag.PageHead = header;
            return View("~/Views/Shared/Status.cshtml", new ErrorMsgModel { Title = title, ErrorDesc = FormatExceptionForView(exception), IsSuccess = false });
        }

        /// <summary>
        /// The quota reports page's search: the signed-in user's users, first page.
        /// </summary>
        private void LoadQuotaReports(ReportsSearchModel reportSearchModel)
        {
            // The user comes from the session, which the read-only session state still allows; the
            // page starts at 1 with 20 per page.
            reportSearchModel.UserId = SessionObjects.LoginedUserId;
            reportSearchModel.CurrentPage = 1;
            reportSearchModel.PageSize = 20;
            ViewBag.ReportSearchModel = reportSearchModel;
        }

        /// <summary>
        /// The billing stats of the signed-in user with the dashboard's summaries as its sub-menu (one for each access type).
        /// </summary>
        private BillingStatsSearchModel GetBillingFilterSubHeader(int accessType, string subHeaderName)
        {
            // Starts from SetAccessType(0), then overwrites the access type and sets the localized
            // title.
            var model = Common.Helpers.Common.SetAccessType(0);
            model.AccessType = accessType;
            model.Title = Localizer.T("billing-report", subHeaderName);
            // The order must match UserBillingDashboard's switch: item i links with AccessType i +
            // 1, so TotalInvoicesSummary gets 1 and TaxSummary gets 6.
            model.MenuItems = new[] { "TotalInvoicesSummary", "PaidInvoicesSummary", "PendingInvoicesSummary", "OutgoingFromMeSummary", "IncomingToMeSummary", "TaxSummary" }
                .Select((page, i) => new MenuItemModel
                {
                    SystemName = page,
                    DisplayName = Localizer.T("billing-report", page),
                    Url = Url.Action("UserBillingDashboard", "Report", new { AccessType = i + 1, UserId = model.UserId })
                }).ToList();
            return model;
        }

        /// <summary>
        /// The mailbox statistics of all Exchange mailbox servers.
        /// </summary>
        private MailboxStatsReportModel GetExchangeServerOverview()
        {
            return _reportServiceClient.GetExchangeServerMailboxStatsReport(0);
        }

        /// <summary>
        /// The Exchange server roles as the menu items of the report's role filter (the role's id as
        /// its value, the MailboxRoleIDsList the report reads).
        /// </summary>
        private IList<MenuItemModel> GetMailBoxRoles()
        {
            // A new Exchange server client each call. SystemName holds the server id as text,
            // which callers turn back into an int with int.Parse.
            return new ExchangeServerServiceClient().GetAllExchangeServers(server => new MenuItemModel { SystemName = server.ID.ToString(), DisplayName = server.Name }, 0)
                .ToList();
        }

        /// <summary>
        /// The columns of the selected roles, each shown once under its translated name.
        /// </summary>
        private IList<MenuItemModel> AppendOtherFilterColumns(IEnumerable<MenuItemModel> columns)
        {
            // Items that are not ExchReportColumnModel are dropped. Groups keep the order in which
            // their first column appears, and of two columns named "Size" only the first survives.
            return columns.OfType<ExchReportColumnModel>()
                .GroupBy(column => column.TranslatedName)
                .Select(group => group.First())
                .ToList<MenuItemModel>();
        }

        /// <summary>
        /// The columns as the check boxes of the report page's column menu (the column's name after
        /// ColumnField as its value).
        /// </summary>
        private IList<MenuItemModel> ConvertColumnsToMultiBCModel(IList<MenuItemModel> columns)
        {
            // LanguageTag carries the column's server role id, so the view can tie each box to its
            // role.
            return columns.OfType<ExchReportColumnModel>()
                .Select(column => new MenuItemModel { SystemName = ColumnField + column.ColumnName, DisplayName = column.TranslatedName, LanguageTag = column.ServerRoleId.ToString() })
                .ToList();
        }

        /// <summary>
        /// Of the invoices, those still to be paid: due or partly paid (not paid, cancelled or charged back).
        /// </summary>
        private static InvoicesListModel Pending(InvoicesListModel invoices)
        {
            // A null list or a null Invoices collection is returned unchanged.
            if (invoices != null && invoices.Invoices != null)
            {
                // The status match is exact and case-sensitive: "due" and "partiallypaid" pass,
                // "Due" does not. TotalRecords is reset to the filtered count, so paging reflects
                // only pending invoices.
                invoices.Invoices = invoices.Invoices.Where(i => i.InvoiceStatus == "due" || i.InvoiceStatus == "partiallypaid").ToList();
                invoices.TotalRecords = invoices.Invoices.Count;
            }
            return invoices;
        }

        #endregion Private Methods
    }
}
