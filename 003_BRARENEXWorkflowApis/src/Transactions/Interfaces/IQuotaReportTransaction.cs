/*
 * Declares the quota, usage, panel-statistics and dynamic-report calls of a transaction layer.
 * Implementations take search DTOs or ids and return DTOs, and StatusDto answers the calls that
 * change or check something. The dynamic-report members work as a set: a report's detail and
 * columns are read by report id, and its filters are added, listed, updated and deleted. The
 * column, filter-list and delete calls also take a user id.
 */
using BRARENEX.Workflow.Apis.Models.Report;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IQuotaReportTransaction
    {
        /// <summary>
        /// GetQuotaReport and GetUserAllocatedResourcesReport take the same search DTO and return
        /// the same type, so the caller picks between them by method alone.
        /// </summary>
        QuotaReportDto GetQuotaReport(QuotaReportSearchDto quotaReportSeachDetails);

        ConsumedQuotaReportDto GetConsumedQuotaReport(QuotaReportSearchDto quotaReportSeachDetails);

        QuotaReportDto GetUserAllocatedResourcesReport(QuotaReportSearchDto quotaReportSeachDetails);

        DailyResUsageReportDto GetResourcesUsage(QuotaUsageSearchDto quotaReportSeachDetails);

        PanelStatsDto GetPanelStats(StatsSearchDto seachDetails);

        /// <summary>
        /// Takes only a user id and answers through a StatusDto, not a bool.
        /// </summary>
        StatusDto IsResourcesQuantityUse(int userId);

        DynamicReporResultDto GetDynamicReportResult(DynamicReportResultSearchDto searchDto);

        DynamicReportsListDto GetAllDynamicReports(DynamicReportsSearchDto searchDto);

        DynamicReportsColumnsDto GetDynamicReportColumns(int reportId, int userId);

        DynamicReportFilterDto AddDynamicReportFilter(DynamicReportFilterDto filterDto);

        DynamicReportFilterListDto GetDynamicReportFilters(int reportId, int userId);

        StatusDto UpdateDynamicReportFilter(DynamicReportFilterDto filterDto);

        DynamicReportFilterDto GetDynamicReportFilterOperations(int filterId);

        StatusDto DeleteDynamicReportFilter(int filterId, int apiUserId);

        DynamicReportsDto GetDynamicReportDetail(int reportId);

        UsersWebsitesStatsDto GetUsersWebsitesStats(StatsUserSearchDto seachDetails);

        /// <summary>
        /// The organizations' quota rows with their day, no server set on them.
        /// </summary>
        System.Collections.Generic.List<QuotaReportDto> GetQuotaReportWithoutServer();

        /// <summary>
        /// The organization's quota of that day as one row; null when it has none.
        /// </summary>
        QuotaReportDto GetQuotaReportWithoutServerByOrganizationId(int organizationId, System.DateTime date);
    }
}
