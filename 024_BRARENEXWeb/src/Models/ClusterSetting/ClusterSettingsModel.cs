/*
 * Holds cluster settings as plain data: one container model with a property for each cluster role
 * group, plus platform, role type and cloud flags. Four Win-prefixed role classes each carry a
 * provider name list, an active flag, an owner id and configuration flags. Nothing here has
 * behavior; values are set and read elsewhere, and the property initializers fix a newly built
 * object's starting state.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.ClusterSetting
{
    /// <summary>
    /// None of the role properties has an initializer, so each stays null until assigned and
    /// readers should check before dereferencing.
    /// </summary>
    public class ClusterSettingsModel : BRARENEX.Web.Models.Shared.TemplateModel
    {
        public WinClusterDns WinClusterDns { get; set; }
        public WinClusterMail WinClusterMail { get; set; }
        public WinClusterDatabase WinClusterDatabase { get; set; }
        public WinClusterVirtualization WinClusterVirtualization { get; set; }
        public WinClusterWeb WinClusterWeb { get; set; }
        public LinClusterDns LinClusterDns { get; set; }
        public LinClusterMail LinClusterMail { get; set; }
        public LinClusterDatabase LinClusterDatabase { get; set; }
        public LinClusterVirtualization LinClusterVirtualization { get; set; }
        public LinClusterWeb LinClusterWeb { get; set; }
        public RemoteClusterVirtualization RemoteClusterVirtualization { get; set; }
        public ClusterExchange ClusterExchange { get; set; }
        public ClusterSkype ClusterSkype { get; set; }
        public ClusterActiveDirectory ClusterActiveDirectory { get; set; }
        public ClusterSharePoint ClusterSharePoint { get; set; }
        public ClusterMsOnline ClusterMsOnline { get; set; }

        public CloudClusterVirtualization CloudClusterVirtualization { get; set;}

        public ClusterAmazon ClusterAmazon { get; set; }

        public string Platform { get; set; }
        public string RoleType { get; set; }

        /// <summary>
        /// Starts true, so a freshly built model counts as on cloud unless set otherwise.
        /// </summary>
        public bool OnCloud { get; set; } = true;
    }

    public class WinClusterDns
    {
        /// <summary>
        /// With no initializer, the list is null rather than empty until assigned; the same holds
        /// for the other provider lists below.
        /// </summary>
        public List<string> DnsProvidersList { get; set; }
        public bool IsActive { get; set; } = true;
        /// <summary>
        /// Stays 0 unless set, as on the sibling classes.
        /// </summary>
        public int OwnerId { get; set; }

        public bool ServerRoleConfigured { get; set; } = true;
    }

    public class WinClusterMail
    {
        public List<string> MailProvidersList { get; set; }
        public bool IsActive { get; set; } = true;
        public int OwnerId { get; set; }

        public bool ServerRoleConfigured { get; set; } = true;
    }

    public class WinClusterDatabase
    {
        public List<string> DatabaseProvidersList { get; set; }
        public bool IsActive { get; set; } = true;
        public int OwnerId { get; set; }

        public bool ServerRoleConfigured { get; set; } = true;
    }

    public class WinClusterVirtualization
    {
        public List<string> VirtualizationProvidersList { get; set; }
        public bool IsActive { get; set; } = true;

        /// <summary>
        /// Unlike the other flags in this class, IsDvd starts false.
        /// </summary>
        public bool IsDvd { get; set; }
        public int OwnerId { get; set; }
        public bool IsInternalNetwork { get; set; } = true;
        public bool ServerRoleConfigured { get; set; } = true;
        public bool RepositoryManagement { get; set; } = true;
    }
}
