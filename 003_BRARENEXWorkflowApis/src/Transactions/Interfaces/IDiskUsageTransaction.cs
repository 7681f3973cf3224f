/*
 * Declares disk usage operations: recording an entry, which returns its input DTO type, plus a
 * usage report and a per-user usage list from search criteria.
 */
using BRARENEX.Workflow.Apis.Models.DiskUsage;
using BRARENEX.Workflow.Apis.Models.BandWidthUsage;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IDiskUsageTransaction
    {
        DiskUsageInputDto AddDiskUsage(DiskUsageInputDto diskUsageInput);
        DiskUsageReportDto DiskUsageReport(UsageSearchDto graphSeachDetails);
        UsersUsageReportDto DiskUsageUsersList(UsersUsageSearchDto graphSeachDetails);

    }
}
