using BRARENEX.Workflow.Apis.Models.BandWidthUsage;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Records bandwidth usage and builds usage reports.
    /// </summary>
    public interface IBandWidthUsageTransaction
    {
        BandwidthUsageInputDto AddBandWidthUsage(BandwidthUsageInputDto bandWidthUsage);
        BandwidthUsageReportDto BandwidthUsageReport(UsageSearchDto graphSeachDetails);
        UsersUsageReportDto BandwidthUsageUsersList(UsersUsageSearchDto graphSeachDetails);
    }
}
