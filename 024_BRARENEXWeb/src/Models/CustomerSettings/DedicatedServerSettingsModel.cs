/*
 * Holds view data for dedicated-server settings. One class carries a single server-user pairing
 * with shared and selected flags. The other gathers lists of such pairings, a record total and the
 * available servers.
 */
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.CustomerSettings
{
    public class DedicatedServerSettingModel:TemplateModel
    {
        public int ServerId { get; set; }

        public string ServerName { get; set; }

        public int UserId { get; set; }

        public string Username { get; set; }

        /// <summary>
        /// Defaults to true, so a row is unshared only once something sets this to false.
        /// </summary>
        public bool IsShared { get; set; } = true;

        public bool IsSelected { get; set; } = true;
    }
    public class DedicatedServerSettingsModel : TemplateModel
    {
        public DedicatedServerSettingsModel()
        {

        }

        /// <summary>
        /// Both lists start null because the constructor sets neither, so code reading them must
        /// assign them first.
        /// </summary>
        public IList<DedicatedServerSettingModel> AssignedServers { get; set; }

        public IList<DedicatedServerSettingModel> AssignedUsers { get; set; }

        public int TotalRecords { get; set; }

        public ServersModel AvailabeServers { get; set; }

        public string UserName { get; set; }

        public int UserId { get; set; }

        public int ServerId { get; set; }

        public string ServerName { get; set; }

        public IList<string> DedicateServer { get; set; }
    }
}
