using System.Collections.Generic;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Transactions;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// The shell work on a web server's websites' files.
    /// </summary>
    public static class GenerateWebsiteCodeHelper
    {
        /// <summary>
        /// Archives (bzip2) the websites' log files under the user's log folder that are over
        /// maxLogSizeMb, once the check before it (previousTask) has completed; with an antivirus
        /// scan, the archives are scanned first; with a remote log host, the archives are copied
        /// there (over the protocol named) into a folder named after the server. An archive older
        /// than maxLogAge days was removed by the check before.
        /// </summary>
        public static Task<ShellCommandTask> ArchiveLogFilesList(int serverId, int maxLogAge, int maxLogSizeMb, string websiteName, string logFolder,
            string serverIp, string userName, ShellCommandTask previousTask, string platform, string hostName, string remoteHost, string protocol,
            LogArchiveScanSettings scanSettings)
        {
            return Task.Run(() =>
            {
                if (previousTask != null && (previousTask.Status == null || previousTask.Status.IsCompleted != 1))
                {
                    return previousTask;
                }
                var folder = string.IsNullOrEmpty(logFolder) ? string.Format(BRARENEX.Common.Constants.CommonConstants.GetWebSiteLogFiles, serverIp, userName) : logFolder;
                var pattern = string.IsNullOrEmpty(websiteName) ? "*.log" : websiteName + "*.log";
                var commands = new List<string>
                {
                    string.Format("find {0} -type f -name '{1}' -size +{2}M -exec bzip2 -f {{}} \\;", folder, pattern, maxLogSizeMb)
                };
                if (scanSettings != null && scanSettings.Enabled)
                {
                    commands.Add(string.Format("clamscan --no-summary --remove {0}/*.bz2", folder));
                }
                if (!string.IsNullOrEmpty(remoteHost))
                {
                    commands.Add(string.Format("find {0} -type f -name '*.bz2' -exec curl -s -T {{}} {1}://{2}/{3}/ \\;", folder, protocol.ToLowerInvariant(), remoteHost, hostName));
                }
                return new EndpointsTransaction().RunHcShellCommand(serverId, commands, platform);
            });
        }
    }

    /// <summary>
    /// Whether a server's log archives are scanned for viruses before they are kept or sent.
    /// </summary>
    public class LogArchiveScanSettings
    {
        public bool Enabled { get; set; }
    }
}
