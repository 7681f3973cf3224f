using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Servers;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Where the signed-in user works: the host (this panel's installation) and its servers, as
    /// the back end lists them for the user's token.
    /// </summary>
    public static class WorkContext
    {
        public static WorkHost CurrentHost
        {
            get
            {
                var servers = new ServersServiceClient().GetAllServers(new ServersSearchModel { ConfiguredOnly = false, PageSize = int.MaxValue });
                return new WorkHost { Servers = (servers?.Servers ?? new List<ServerModel>()).Select(s => new WorkServer(s)).ToList() };
            }
        }

        /// <summary>
        /// The signed-in customer with the company whose hosts serve it; the host's own users
        /// (administrators and resellers) have none and work on CurrentHost.
        /// </summary>
        public static WorkUser CurrentUser
        {
            get
            {
                return SessionObjects.IsClient
                    ? new WorkUser { Company = new WorkCompany { Hosts = new List<WorkHost> { CurrentHost } } }
                    : null;
            }
        }
    }

    public class WorkHost
    {
        public IEnumerable<WorkServer> Servers { get; set; }
    }

    public class WorkCompany
    {
        public IList<WorkHost> Hosts { get; set; }
    }

    public class WorkUser
    {
        public WorkCompany Company { get; set; }
    }

    /// <summary>
    /// A managed server of the host, with what the server lists filter on.
    /// </summary>
    public class WorkServer
    {
        public WorkServer(ServerModel server)
        {
            ServerId = server.ServerId;
            SystemName = server.SystemName;
            ServerIp = server.ServerIp;
            Platform = server.Platform;
            OperatingSystem = string.Equals(server.Platform, "linux", StringComparison.OrdinalIgnoreCase) ? Web.OperatingSystem.Linux : Web.OperatingSystem.Windows;
            Status = server.Status;
            IsVpsParent = server.RolesType != null && server.RolesType.IndexOf("Virtualization", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public int ServerId { get; set; }
        public string SystemName { get; set; }
        public string ServerIp { get; set; }
        public string Platform { get; set; }
        public OperatingSystem OperatingSystem { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// A virtualization server, whose virtual machines are the servers worked on.
        /// </summary>
        public bool IsVpsParent { get; set; }

        /// <summary>
        /// A server given to one customer alone.
        /// </summary>
        public bool IsDedicated { get; set; }
    }
}
