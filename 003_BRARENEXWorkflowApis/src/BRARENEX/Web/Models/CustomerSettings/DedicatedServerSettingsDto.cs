using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.CustomerSettings
{
    /// <summary>
    /// The servers dedicated to a user, or the users a server is dedicated to.
    /// </summary>
    public class DedicatedServerSettingsDto : StatusDto
    {
        public IList<DedicatedServerSettingDto> AssignedServers { get; set; }

        public IList<DedicatedServerSettingDto> AssignedUsers { get; set; }

        /// <summary>
        /// Row count for paging, kept apart from the list sizes, which may hold one page only.
        /// </summary>
        public int TotalRecords { get; set; }

        public ServersDto AvailabeServers { get; set; }

        public string UserName { get; set; }

        public int UserId { get; set; }

        public int ServerId { get; set; }

        public string ServerName { get; set; }

        /// <summary>
        /// Holds names as strings, not rows, unlike AssignedServers and AssignedUsers.
        /// </summary>
        public IList<string> DedicateServer { get; set; }
    }
}
