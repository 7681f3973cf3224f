using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for the resource report of a single server.
    /// </summary>
    public interface IServerResourcesReportTransaction
    {
        ServerResourcesReportDto GetServerResources(int serverId);
    }
}
