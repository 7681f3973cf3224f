/*
 * Exposes the HTTP endpoints under the reports prefix for disk, bandwidth, quota, dynamic,
 * Exchange and billing reports. Each handler turns route and query values into a search or input
 * object, hands it to one of the injected transaction services and wraps the result in a response.
 * Most handlers fill a missing or zero user or owner field with the caller's ApiUserId, so a
 * request reads the caller's own data unless it names someone else. Dynamic report and filter
 * results get their values copied into second property names, and TotalRecords is set from a
 * count. Billing handlers run their work through ExecuteMethod and pass the result it produces to
 * ExecutionResult.PostProcess with the success status.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.BandWidthUsage;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Report;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net;
using System.Net.Http;
using System.Web.Http;


namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// ValidateRights on the class applies to every action below, and every route begins with
    /// reports/.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("reports")]
    public class ReportController : BaseController
    {
        private readonly IQuotaReportTransaction _quotaReportTransaction;
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IBillingReportTransaction _billingReportTransaction;
        private readonly IExchangeServerReportTransaction _exchangeServerReportTransaction;
        private readonly IBandWidthUsageTransaction _bandWidthUsageTransaction;
        private readonly IDiskUsageTransaction _diskUsageTransaction;
        /// <summary>
        /// Used only by GetUserQuotaReport, to look up the owner of the user a quota search names.
        /// </summary>
        private readonly IUserTransaction _userTransaction;
        private readonly IInvoiceTransaction _invoiceTransaction;

        public ReportController(IDiskUsageTransaction diskUsageTransaction, IBandWidthUsageTransaction bandWidthUsageTransaction,
            IQuotaReportTransaction quotaReportTransaction, IUserPermissionsTransaction userPermTransaction, IBillingReportTransaction billingReportTransaction,
            IUserTransaction userTransaction, IExchangeServerReportTransaction exchangeServerReportTransaction, IInvoiceTransaction invoiceTransaction)
        {
            _diskUsageTransaction = diskUsageTransaction;
            _bandWidthUsageTransaction = bandWidthUsageTransaction;
            _quotaReportTransaction = quotaReportTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _billingReportTransaction = billingReportTransaction;
            _userTransaction = userTransaction;
            _exchangeServerReportTransaction = exchangeServerReportTransaction;
            _invoiceTransaction = invoiceTransaction;
        }




        [HttpGet, Route("disk-usage-report/{flag}")]
        public HttpResponseMessage DiskUsageReport(string flag, [FromUri] UsageSearchDto searchDto)
        {
            // the usage of the user the search names, else of the caller
            searchDto = searchDto ?? new UsageSearchDto();
            // The flag from the route replaces any Flag sent in the query string.
            searchDto.Flag = flag;
            searchDto.ApiUserId = searchDto.ApiUserId > 0 ? searchDto.ApiUserId : ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _diskUsageTransaction.DiskUsageReport(searchDto));
        }

        [HttpGet, Route("disk-usage-users-report")]
        public HttpResponseMessage DiskUsageUsersList([FromUri] UsersUsageSearchDto searchDto)
        {
            // A request with no query values binds a null DTO, so an empty one is created before
            // its user field is defaulted.
            searchDto = searchDto ?? new UsersUsageSearchDto();
            searchDto.ApiUserId = searchDto.ApiUserId > 0 ? searchDto.ApiUserId : ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _diskUsageTransaction.DiskUsageUsersList(searchDto));
        }


        [Route("bandwidth-usage-report/{flag}"), HttpGet]
        public HttpResponseMessage BandwidthUsageReport(string flag, [FromUri] UsageSearchDto searchDto)
        {
            searchDto = searchDto ?? new UsageSearchDto();
            searchDto.Flag = flag;
            // The bandwidth search carries the user in UserID, not in ApiUserId as the disk
            // searches do. A value of 0 or below means the caller.
            searchDto.UserID = searchDto.UserID > 0 ? searchDto.UserID : ApiUserId;
            // the last Months months, unless a period is given
            searchDto.FromDate = searchDto.Months > 0 && string.IsNullOrEmpty(searchDto.FromDate) ? System.DateTime.Today.AddMonths(-searchDto.Months).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) : searchDto.FromDate;
            // FromDate is computed only when Months is positive and no FromDate was sent. For
            // example, Months = 3 yields the day three months before today as yyyy-MM-dd.
            // Invariant culture keeps the digits and calendar independent of the server culture.
            // An explicit FromDate always wins over Months.
            return Request.CreateResponse(HttpStatusCode.OK, _bandWidthUsageTransaction.BandwidthUsageReport(searchDto));
        }

        private string GetUserEmailType(string serviceTypeEmail)
        {
            return null;
        }

        private bool IsProvisioningEmail(int resultServicePlanId)
        {
            return true;
        }

        [HttpGet, Route("bandwidth-usage-users-report")]
        public HttpResponseMessage BandwidthUsageUsersList([FromUri] UsersUsageSearchDto searchDto)
        {
            // the users of the caller (or of the user the search names) with their traffic
            searchDto = searchDto ?? new UsersUsageSearchDto();
            // As with the other usage searches, a UserID of 0 or less falls back to the caller.
            searchDto.UserID = searchDto.UserID > 0 ? searchDto.UserID : ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _bandWidthUsageTransaction.BandwidthUsageUsersList(searchDto));
        }

        [HttpGet, Route("quota")]
        public HttpResponseMessage GetUserQuotaReport([FromUri] QuotaReportSearchDto searchParams)
        {
            // the caller's own report; the host's or the direct owner's of the user it names. No rows in the period:
            // an empty report (the panel reads the report of every user it lists)
            searchParams = searchParams ?? new QuotaReportSearchDto();
            // The conditions short-circuit. UserId 0 skips both checks, and a host never triggers
            // the lookup. A named user whose details come back null has a null OwnerId, which
            // never equals the caller, so the request silently gets the caller's report instead of
            // an error. For example, UserId 7 owned by another user gives the caller's own report.
            searchParams.UserId = searchParams.UserId > 0 && (IsHost || _userTransaction.GetUserDetails(searchParams.UserId)?.OwnerId == ApiUserId) ? searchParams.UserId : ApiUserId;
            var report = _quotaReportTransaction.GetQuotaReport(searchParams);
            // The fallback report carries an empty CustomVisitsDict list, not null.
            return Request.CreateResponse(HttpStatusCode.OK, report ?? new QuotaReportDto { CustomVisitsDict = new System.Collections.Generic.List<CustomVisit>() });
        }

        /// <summary>
        /// Both routes reach this action. The first has no userId in the path, so it keeps the
        /// default 0 unless a userId comes from the query string. The second accepts only 1 and
        /// above.
        /// </summary>
        [HttpGet, Route("quota/allocated-resource-report"), Route("quota/{userId:int:min(1)}/allocated-resource-report")]
        public HttpResponseMessage GetUserAllocatedResourcesReport([FromUri] string resourceNames, int userId = 0)
        {
            // the resources allocated to the user (the caller when none is named), those named only when names are given
            var report = _quotaReportTransaction.GetUserAllocatedResourcesReport(new QuotaReportSearchDto { UserId = userId > 0 ? userId : ApiUserId, ResourcesNames = resourceNames })
                ?? new QuotaReportDto { ReportResources = new System.Collections.Generic.List<QuotaResourceDto>() };
            // A null result becomes a report with an empty ReportResources list, so the body is
            // never null.
            return Request.CreateResponse(HttpStatusCode.OK, report);
        }

        [HttpGet, Route("dynamic-reports"), ValidateModel]
        public HttpResponseMessage GetAllReports([FromUri] DynamicReportsSearchDto searchDto)
        {
            // the caller's and the public reports of the group (the group is the reports' scope)
            searchDto.UserId = ApiUserId;
            // Both the user and the login user are forced to the caller, whatever the query sent.
            searchDto.LoginUserId = ApiUserId;
            // A ScopeId of 0 means none was sent, so the GroupId number is cast to the scope enum.
            // For example, GroupId 2 with ScopeId 0 gives scope value 2. A non-zero ScopeId is
            // kept as sent.
            searchDto.ScopeId = searchDto.ScopeId == 0 ? (DynamicReportScopes)searchDto.GroupId : searchDto.ScopeId;
            // PageIndex is a row offset, computed only when not supplied. For example, CurrentPage
            // 3 with PageSize 20 gives 40, and CurrentPage 0 or 1 gives 0.
            searchDto.PageIndex = searchDto.PageIndex ?? System.Math.Max(searchDto.CurrentPage - 1, 0) * searchDto.PageSize;
            var reports = _quotaReportTransaction.GetAllDynamicReports(searchDto);
            // Each report's Id and Name are mirrored into DynamicReportId and DynamicReportName.
            // Every report is stamped with the request's GroupId and marked as allowing filters.
            reports.DynamicReportsList.ForEach(r => { r.DynamicReportId = r.Id; r.DynamicReportName = r.Name; r.GroupId = searchDto.GroupId; r.AllowFilters = true; });
            // DynamicReports and DynamicReportsList end up referring to the same list, and
            // TotalRecords repeats the transaction's RecordCount.
            reports.DynamicReports = reports.DynamicReportsList;
            reports.TotalRecords = reports.RecordCount;
            return Request.CreateResponse(HttpStatusCode.OK, reports);
        }

        [HttpGet, Route("dynamic-reports/{reportId:int:min(1)}"), ValidateModel]
        public HttpResponseMessage GetDynamicReportDetail(int reportId)
        {
            var report = _quotaReportTransaction.GetDynamicReportDetail(reportId);
            // A missing report answers 404 with the ReportNotFound message rather than an empty
            // 200.
            return report == null ? Request.CreateResponse(HttpStatusCode.NotFound, BRARENEX.Workflow.Apis.Resources.Messages.ReportNotFound) : Request.CreateResponse(HttpStatusCode.OK, report);
        }

        [HttpPost, Route("dynamic-reports/{reportId:int:min(1)}/filters"), ValidateModel]
        [Audit("Report", "AddDynamicReportFilter", "ReportId", "")]
        public HttpResponseMessage AddDynamicReportFilter(int reportId, DynamicReportFilterDto input)
        {
            // the panel's one column and value are the filter's elements and criteria
            input.DynamicReportId = reportId;
            input.CreatedBy = ApiUserId;
            // When no CoulmnId list is sent, a one-element list is built from the single ColumnId.
            // For example, ColumnId 5 becomes [5].
            input.CoulmnId = input.CoulmnId ?? new System.Collections.Generic.List<int> { input.ColumnId };
            // FilterCriteria takes FilterValue only when FilterCriteria itself is absent.
            input.FilterCriteria = input.FilterCriteria ?? input.FilterValue;
            var filter = _quotaReportTransaction.AddDynamicReportFilter(input);
            // FilterId mirrors DynamicReportFilterId, so the created filter carries the same id
            // under both names.
            filter.FilterId = filter.DynamicReportFilterId;
            return Request.CreateResponse(HttpStatusCode.Created, filter);
        }

        [HttpPut, Route("dynamic-reports/{reportId:int:min(1)}/filters/{filterId:int:min(1)}"), ValidateModel]
        [Audit("Report", "AddDynamicReportFilter", "filterId", "")]
        public HttpResponseMessage UpdateDynamicReportFilter(int reportId, int filterId, DynamicReportFilterDto input)
        {
            // The filter is looked up by its id alone before anything is written. If it is absent,
            // the update never runs and the response is 404.
            if (_quotaReportTransaction.GetDynamicReportFilterOperations(filterId) == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, BRARENEX.Workflow.Apis.Resources.Messages.ReportNotFound);
            }

            // The route's filter and report ids and the caller overwrite any ids or user sent in
            // the body.
            input.Id = filterId;
            input.DynamicReportId = reportId;
            input.UpdatedBy = ApiUserId;
            input.FilterCriteria = input.FilterCriteria ?? input.FilterValue;
            return Request.CreateResponse(HttpStatusCode.OK, _quotaReportTransaction.UpdateDynamicReportFilter(input));
        }

        [HttpDelete, Route("dynamic-reports/{reportId:int:min(1)}/filters/{filterId:int:min(1)}"), Audit("Report", "DeleteDynamicReportFilter", "filterId", "")]
        public HttpResponseMessage DeleteDynamicReportFilter(int reportId, int filterId)
        {
            // The caller's id goes to the transaction with the filter id. Any return code other
            // than Success is reported as 404, and the status object is the body either way.
            var status = _quotaReportTransaction.DeleteDynamicReportFilter(filterId, ApiUserId);
            return Request.CreateResponse(status.ReturnCode == (int)BRARENEX.Workflow.Apis.Models.Shared.ResponseCode.Success ? HttpStatusCode.OK : HttpStatusCode.NotFound, status);
        }

        [HttpGet, Route("dynamic-reports/{reportId:int:min(1)}/filters"), ValidateModel]
        public HttpResponseMessage GetDynamicReportFilters(int reportId)
        {
            // A null result becomes an empty filter list, so the ForEach and the count below
            // always have a list to work on.
            var filters = _quotaReportTransaction.GetDynamicReportFilters(reportId, ApiUserId) ?? new DynamicReportFilterListDto { DynamicReportFilters = new System.Collections.Generic.List<DynamicReportFilterDto>() };
            // This reverses the mapping used when adding: DynamicReportFilterId is copied to
            // FilterId and FilterCriteria to FilterValue.
            filters.DynamicReportFilters.ForEach(f => { f.FilterId = f.DynamicReportFilterId; f.FilterValue = f.FilterCriteria; });
            filters.Filters = filters.DynamicReportFilters;
            // TotalRecords is the length of the full list returned, since this endpoint does no
            // paging.
            filters.TotalRecords = filters.DynamicReportFilters.Count;
            return Request.CreateResponse(HttpStatusCode.OK, filters);
        }

        [HttpGet, Route("dynamic-reports/{reportId:int:min(1)}/filters/{filterId:int:min(1)}"), ValidateModel]
        public HttpResponseMessage GetDynamicReportFilterOperations(int reportId, int filterId)
        {
            var filter = _quotaReportTransaction.GetDynamicReportFilterOperations(filterId);
            // A filter that exists but belongs to a different report than the route names is
            // treated as not found.
            return filter == null || filter.DynamicReportId != reportId
                ? Request.CreateResponse(HttpStatusCode.NotFound, BRARENEX.Workflow.Apis.Resources.Messages.ReportNotFound)
                : Request.CreateResponse(HttpStatusCode.OK, filter);
        }

        [HttpGet, Route("dynamic-reports/{reportId:int:min(1)}/columns"), ValidateModel]
        public HttpResponseMessage GetReprtColumns(int reportId)
        {
            // the panel reads the columns by their caption
            var columns = _quotaReportTransaction.GetDynamicReportColumns(reportId, ApiUserId)
                ?? new DynamicReportsColumnsDto { DynamicReportColumns = new System.Collections.Generic.List<DynamicReportColumnsDto>() };
            // Each column is rebuilt into the shape the panel reads. Caption fills both
            // DisplayName and ColumnAlias, IsCriteriaExpression becomes AllowSearch, and
            // IsColumnInList becomes ShowOnReport.
            columns.DynamicReportsColumn = columns.DynamicReportColumns.ConvertAll(c => new DynamicReportColumnDto
            {
                DynamicReportId = c.DynamicReportId,
                ColoumnId = c.Id,
                DisplayName = c.Caption,
                ColumnAlias = c.Caption,
                AllowSearch = c.IsCriteriaExpression,
                ShowOnReport = c.IsColumnInList
            });
            // TotalRecords counts the converted columns, which is zero when the fallback empty
            // list was used.
            columns.TotalRecords = columns.DynamicReportsColumn.Count;
            return Request.CreateResponse(HttpStatusCode.OK, columns);
        }

        [HttpGet, Route("{reportName}")]
        public HttpResponseMessage GetDynamicReport(string reportName, [FromUri] DynamicReportResultSearchDto searchDto)
        {
            searchDto = searchDto ?? new DynamicReportResultSearchDto();
            // The report is chosen by the last path segment, and the user is always the caller.
            searchDto.DynamicReportName = reportName;
            searchDto.UserId = ApiUserId;
            // The offset must be computed before PageSize is widened below. Otherwise a PageSize
            // of int.MaxValue times any CurrentPage above 1 would overflow. With PageSize 0 the
            // offset is 0, so the full download starts at the first row.
            searchDto.PageIndex = searchDto.PageIndex ?? System.Math.Max(searchDto.CurrentPage - 1, 0) * searchDto.PageSize;
            searchDto.PageSize = searchDto.PageSize > 0 ? searchDto.PageSize : int.MaxValue; // under 1: all rows (the download), as the report list
            var result = _quotaReportTransaction.GetDynamicReportResult(searchDto);
            result.ReportName = reportName;
            result.UserId = ApiUserId;
            // Data is copied into a new list, and a null Data gives an empty one. TotalRecords
            // counts only the rows returned for this page, not all matching rows.
            result.Report = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>(result.Data ?? new System.Collections.Generic.Dictionary<string, string>[0]);
            result.TotalRecords = result.Report.Count;
            return Request.CreateResponse(HttpStatusCode.OK, result);
        }

        [HttpGet, Route("exchange/{serverRoleId:int:min(0)}/mailbox")]
        public HttpResponseMessage GetExchangeServerMailboxStatsReport(int serverRoleId)
        {
            // The route allows a server role id of 0, and no query values are read for this
            // summary.
            return Request.CreateResponse(HttpStatusCode.OK, _exchangeServerReportTransaction.GetExchangeServerMailboxStatsReport(new MailboxReportSearchDto { ServerRoleId = serverRoleId }));
        }

        [HttpGet, Route("exchange/{serverRoleId:int:min(0)}/mailbox-list")]
        public HttpResponseMessage GetExchangeServerMailboxListReport(int serverRoleId, [FromUri] MailboxReportSearchDto search)
        {
            search = search ?? new MailboxReportSearchDto();
            // The route's server role id replaces any ServerRoleId sent in the query.
            search.ServerRoleId = serverRoleId;
            return Request.CreateResponse(HttpStatusCode.OK, _exchangeServerReportTransaction.GetExchangeServerMailboxListReport(search));
        }


        [HttpPost, Route("exchange/custom-report"), ValidateModel]
        [Audit("Report", "SaveExchangeCustomReport", "", "input.ReportCommand")]
        public HttpResponseMessage SaveExchangeCustomReport(ExchangeCustomReportDto input)
        {
            // The report is always saved for the caller. A failed save returns 400 with the result
            // object in the body.
            input.UserId = ApiUserId;
            var report = _exchangeServerReportTransaction.SaveExchangeCustomReport(input);
            return Request.CreateResponse(report.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, report);
        }

        [HttpGet, Route("exchange/custom-report"), ValidateModel]
        public HttpResponseMessage GetAllExchangeCustomReports([FromUri] ExchangeCustomReportSearchDto exchangeCustomReport)
        {
            exchangeCustomReport = exchangeCustomReport ?? new ExchangeCustomReportSearchDto();
            // Only the caller's custom reports are listed, whatever UserId the query sent.
            exchangeCustomReport.UserId = ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _exchangeServerReportTransaction.GetAllExchangeCustomReports(exchangeCustomReport));
        }

        [HttpGet, Route("exchange/custom-report/{reportId:int:min(1)}", Name = "GetExchangeCustomReportDetails")]
        public HttpResponseMessage GetExchangeCustomReportDetails(int reportId)
        {
            var report = _exchangeServerReportTransaction.GetCustomReportDetails(reportId);
            // A report owned by another user answers 404, the same as a missing one.
            return report == null || report.UserId != ApiUserId
                ? Request.CreateResponse(HttpStatusCode.NotFound, BRARENEX.Workflow.Apis.Resources.Messages.ReportNotFound)
                : Request.CreateResponse(HttpStatusCode.OK, report);
        }

        [HttpGet, Route("exchange/custom-report/{reportId:int:min(1)}/view-result", Name = "GetExchangeCustomReportResult")]
        public HttpResponseMessage GetExchangeCustomReportResult(int reportId)
        {
            // Ownership is checked before CreateGenericReport runs, because that call receives
            // only the report id.
            var report = _exchangeServerReportTransaction.GetCustomReportDetails(reportId);
            if (report == null || report.UserId != ApiUserId)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, BRARENEX.Workflow.Apis.Resources.Messages.ReportNotFound);
            }

            var result = _exchangeServerReportTransaction.CreateGenericReport(reportId);
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }

        [HttpDelete, Route("exchange/custom-report/{reportId:int:min(1)}"), Audit("Report", "DeleteCustomReport", "ReportId", "")]
        public HttpResponseMessage DeleteCustomReport(int reportId)
        {
            // The caller's id goes to the transaction with the report id. Any unsuccessful status
            // is answered as 404.
            var status = _exchangeServerReportTransaction.DeleteCustomReport(reportId, ApiUserId);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.NotFound, status);
        }

        [HttpPut, ValidateModel, Route("exchange/custom-report/{reportId:int:min(1)}")]
        [Audit("Report", "UpdateExgCustomReport", "ReportId", "")]
        public HttpResponseMessage UpdateExgCustomReport(int reportId, ExchangeCustomReportDto input)
        {
            // The stored report must exist and belong to the caller before the update is
            // attempted.
            var report = _exchangeServerReportTransaction.GetCustomReportDetails(reportId);
            if (report == null || report.UserId != ApiUserId)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, BRARENEX.Workflow.Apis.Resources.Messages.ReportNotFound);
            }

            // The route id and the caller replace the body's ReportId and UserId, so a body cannot
            // target another report or owner.
            input.ReportId = reportId;
            input.UserId = ApiUserId;
            var status = _exchangeServerReportTransaction.UpdateExgCustomReport(input);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, status);
        }

        [HttpGet, Route("quota/consumed")]
        public HttpResponseMessage GetConsumedResources()
        {
            // The consumed quota is always the caller's own, and no parameters are read.
            return Request.CreateResponse(HttpStatusCode.OK, _quotaReportTransaction.GetConsumedQuotaReport(new QuotaReportSearchDto { UserId = ApiUserId }));
        }

        [HttpGet, Route("quota/daily-consumed")]
        public HttpResponseMessage GetDailyResourcesUsage()
        {
            // the caller's usage of each day of the last month
            return Request.CreateResponse(HttpStatusCode.OK, _quotaReportTransaction.GetResourcesUsage(new QuotaUsageSearchDto { UserId = ApiUserId, FromDate = System.DateTime.UtcNow.Date.AddMonths(-1), ToDate = System.DateTime.UtcNow }));
        }

        [HttpGet, Route("quota/monthly-consumed")]
        public HttpResponseMessage GetMonthlyResourcesUsage([FromUri] int userId = 0)
        {
            // the user's (else the caller's) last usage of each month of the last year
            return Request.CreateResponse(HttpStatusCode.OK, _quotaReportTransaction.GetResourcesUsage(new QuotaUsageSearchDto { UserId = userId > 0 ? userId : ApiUserId, FromDate = System.DateTime.UtcNow.Date.AddYears(-1), ToDate = System.DateTime.UtcNow, IsLast = true }));
        }

        [HttpGet, Route("panel-summary")]
        public HttpResponseMessage GetPanelStats()
        {
            // The summary is scoped to the caller as owner.
            return Request.CreateResponse(HttpStatusCode.OK, _quotaReportTransaction.GetPanelStats(new StatsSearchDto { OwnerId = ApiUserId }));
        }

        /// <summary>
        /// This action alone is marked AllowAnonymous. Its owner comes from ConditionalApiUserId
        /// rather than ApiUserId, and paging defaults to page 1 of 100 rows.
        /// </summary>
        [AllowAnonymous, Route("users-websites"), HttpGet]
        public HttpResponseMessage GetUserssWebsitesReport(int currentPage = 1, int pageSize = 100)
        {
            return Request.CreateResponse(HttpStatusCode.OK, _quotaReportTransaction.GetUsersWebsitesStats(new StatsUserSearchDto { OwnerId = ConditionalApiUserId, CurrentPage = currentPage, PageSize = pageSize }));
        }

        [HttpGet, Route("billing/{userId:int:min(0)}/client-invoice-stats")]
        public HttpResponseMessage GetUserInvoiceStats(int userId)
        {
            // 0 is the caller itself
            ExecuteMethod(() => _billingReportTransaction.GetUserInvoiceStats(userId == 0 ? ApiUserId : userId), out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [HttpGet, Route("billing/{userId:int:min(0)}/child-stats")]
        public HttpResponseMessage GetChildbillingStats(int userId)
        {
            // Same pattern as the invoice stats: a route id of 0 means the caller's own billing
            // stats.
            ExecuteMethod(() => _billingReportTransaction.GetOwnerbillingStats(userId == 0 ? ApiUserId : userId), out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [HttpGet, Route("billing/{userId:int:min(0)}/user-stats")]
        public HttpResponseMessage GetUserbillingStats(int userId)
        {
            // Same pattern again, calling the user-level billing stats method.
            ExecuteMethod(() => _billingReportTransaction.GetUserbillingStats(userId == 0 ? ApiUserId : userId), out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [HttpGet, Route("billing/customer-report")]
        public HttpResponseMessage GetBillingReport([FromUri] BillingReportSearchDto searchParams)
        {
            // The null check and defaulting sit inside the lambda, so they run as part of the work
            // ExecuteMethod performs.
            ExecuteMethod(() =>
            {
                // the caller's own users unless a user is named
                searchParams = searchParams ?? new BillingReportSearchDto();
                // The owner is filled in only when neither a user nor an owner was sent. Naming
                // either one skips GetUserOwnerId.
                if (searchParams.UserId == 0 && searchParams.OwnerId == 0)
                {
                    searchParams.OwnerId = GetUserOwnerId();
                }
                return _billingReportTransaction.GetBillingReport(searchParams);
            }, out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [HttpGet, Route("billing/incomestats/daily")]
        public HttpResponseMessage GetDailyIncomeStats()
        {
            // The three income and three cash-flow endpoints differ only in the transaction method
            // passed as a delegate and the duration string.
            return BillingStats(_billingReportTransaction.GetIncomeStats, "daily");
        }

        [HttpGet, Route("billing/incomestats/monthy")]
        public HttpResponseMessage GetMonthlyIncomeStats()
        {
            return BillingStats(_billingReportTransaction.GetIncomeStats, "monthly");
        }

        [HttpGet, Route("billing/incomestats/weekly")]
        public HttpResponseMessage GetWeeklyIncomeStats()
        {
            return BillingStats(_billingReportTransaction.GetIncomeStats, "weekly");
        }

        [HttpGet, Route("billing/cashflow/daily")]
        public HttpResponseMessage GetDailyCashFlowStats()
        {
            return BillingStats(_billingReportTransaction.GetCashFlowStats, "daily");
        }

        [HttpGet, Route("billing/cashflow/monthy")]
        public HttpResponseMessage GetMonthlyCashFlowStats()
        {
            return BillingStats(_billingReportTransaction.GetCashFlowStats, "monthly");
        }

        [HttpGet, Route("billing/cashflow/weekly")]
        public HttpResponseMessage GetWeeklyCashFlowStats()
        {
            return BillingStats(_billingReportTransaction.GetCashFlowStats, "weekly");
        }

        [ValidateModel, HttpGet, Route("billing/filters")]
        public HttpResponseMessage GetAllFilterBillingReports([FromUri] BillingFilterReportSearchDto searchDto)
        {
            ExecuteMethod(() =>
            {
                searchDto = searchDto ?? new BillingFilterReportSearchDto();
                // A UserId of 0 means the caller. Any other id is passed through as sent.
                searchDto.UserId = searchDto.UserId == 0 ? ApiUserId : searchDto.UserId;
                return _billingReportTransaction.GetUserBillingFilterReports(searchDto);
            }, out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [ValidateModel, Audit("Report", "AddBillingReportsFilter", "input.BillingReportGroupId", ""), HttpPost, Route("billing/filters")]
        public HttpResponseMessage AddBillingReportsFilter(BillingFilterReportDto input)
        {
            ExecuteMethod(() =>
            {
                // Forcing the id to 0 keeps a client from sending an existing filter id through
                // the create endpoint. The update endpoint calls the same AddBillingReportFilter,
                // and only the id set here differs between the two.
                input.BillingFilterReportId = 0;
                input.UserId = ApiUserId;
                return _billingReportTransaction.AddBillingReportFilter(input);
            }, out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.Created, result);
        }

        [HttpPut, ValidateModel, Audit("Report", "UpdateBillingReportFilter", "filterId", ""),
            Route("billing/filters/{filterId:int:min(1)}")]
        public HttpResponseMessage UpdateBillingReportFilter(int filterId, BillingFilterReportDto input)
        {
            ExecuteMethod(() =>
            {
                // The route's filter id replaces the body's. The caller becomes the owner, and the
                // call is the same one the create endpoint uses.
                input.BillingFilterReportId = filterId;
                input.UserId = ApiUserId;
                return _billingReportTransaction.AddBillingReportFilter(input);
            }, out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [ValidateModel, HttpGet, Route("billing/filters/{reportId:int:min(1)}")]
        public HttpResponseMessage GetBillingReportFilterDetail(int reportId)
        {
            var report = _billingReportTransaction.GetBillingReportFilterDetail(reportId);
            // A missing filter report answers 404 with no body, unlike the dynamic report
            // endpoints, which send the ReportNotFound message.
            return report == null ? Request.CreateResponse(HttpStatusCode.NotFound) : Request.CreateResponse(HttpStatusCode.OK, report);
        }

        /// <summary>
        /// The caller's income or cash flow by day (weekly too) or month, of all its billing reports (-1).
        /// </summary>
        private HttpResponseMessage BillingStats(System.Func<BillingStatsSearchDto, BiilingStatsReportDto> stats, string duration)
        {
            // Only monthly maps to Month. Daily and weekly both use Date, so for example the
            // weekly cash-flow call sends Duration "weekly" with ToDuration Date.
            ExecuteMethod(() => stats(new BillingStatsSearchDto
            {
                OwnerId = ApiUserId,
                Duration = duration,
                ToDuration = duration == "monthly" ? BillingStatsDuration.Month : BillingStatsDuration.Date,
                BillingIds = new System.Collections.Generic.List<int> { -1 }
            }), out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }
    }
}
