using System;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for the resource report of a single server.
    /// </summary>
    public interface IServerResourcesReportTransaction
    {
        ServerResourcesReportDto GetServerResources(int serverId);

        /// <summary>
        /// The role slots the licence grants and the slots the servers' roles take.
        /// </summary>
        ServersResourcesDetailsReportDto GetServersResourcesDetailsReport();

        /// <summary>
        /// The licence's role of that id in the category, or null.
        /// </summary>
        LicenseRoleDto GetRoleInLicense(IList<LicenseRoleDto> roles, int serverRoleId, string category);

        /// <summary>
        /// The resources of the managed servers at that address over the period.
        /// </summary>
        IList<BRARENEX.Workflow.Apis.Models.Skype.ServerResourcesDto> GetServerResourcesReportListWithUsageByIp(string ip, DateTime from, DateTime to);

        /// <summary>
        /// Counts one of the server's resources as taken, or as given back when released.
        /// </summary>
        void UpdateServerResource(int serverId, bool release);
    }
}
