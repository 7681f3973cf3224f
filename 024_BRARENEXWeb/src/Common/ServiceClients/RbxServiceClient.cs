using BRARENEX.Web.Models.Rbx;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;
using System.Net.Http;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every member returns null, so settings, server lists, analysis results, rebuild status and
    /// logs must each be null-checked by callers.
    /// </summary>
    public class RbxServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Gets the RBX settings.
        /// </summary>
        /// <param name="serverId">The server identifier.</param>
        public RbxSettingsModel GetRbxSettings(int serverId)
        {
            return null;
        }

        /// <summary>
        /// Updates the RBX settings.
        /// </summary>
        /// <param name="rbxSettings">The RBX settings.</param>
        public StatusModel UpdateRbxSettings(RbxSettingsModel rbxSettings)
        {
            return null;
        }

        /// <summary>
        /// Returns null, so callers cannot tell whether settings for the server were removed.
        /// </summary>
        public StatusModel DeleteRbxSettings(int serverId)
        {
            return null;
        }

        /// <summary>
        /// Gets the RBX servers.
        /// </summary>
        public ServersModel GetRbxServers()
        {
            return null;
        }


        /// <summary>
        /// Analyzes the RBX server.
        /// </summary>
        /// <param name="input">The input.</param>
        public RbxServerSummaryModel AnalyzeRbxServer(RbxBackupPathsModel input)
        {
            // Takes the same backup paths input as the backup analysis but returns a server
            // summary; both always return null.
            return null;
        }

        /// <summary>
        /// Analyzes the RBX backup.
        /// </summary>
        /// <param name="input">The input.</param>
        public RbxRestoreServerModel AnalyzeRbxBackup(RbxBackupPathsModel input)
        {
            // The restore model this would yield is the input to the rebuild call, so a null here
            // leaves nothing to pass on.
            return null;
        }

        /// <summary>
        /// Rebuilds the server.
        /// </summary>
        /// <param name="input">The input.</param>
        public StatusModel RebuildServer(RbxRestoreServerModel input)
        {
            // Always null, so callers get no confirmation that a rebuild started or finished.
            return null;
        }


        /// <summary>
        /// Gets the RBX logging details.
        /// </summary>
        /// <param name="input">The input.</param>
        public RbxLoggingsModel GetRbxLoggingDetails(RbxLoggingSearchDto input)
        {
            return null;
        }
    }
}
