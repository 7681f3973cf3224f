namespace BRARENEX.Workflow.Apis.Transactions
{
    using Interfaces;
    using Models.ServerResourcesReport;

    /// <summary>
    /// Report lookups here yield no data for any server id.
    /// </summary>
    public class ServerResourcesReportTransaction : TransactionBase, IServerResourcesReportTransaction
    {
        /// <summary>
        /// Always returns null, even for an id of zero or below.
        /// </summary>
        public ServerResourcesReportDto GetServerResources(int serverId)
        {
            return null;
        }
    }
}
