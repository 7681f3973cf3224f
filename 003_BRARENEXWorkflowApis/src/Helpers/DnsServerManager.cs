using System;
using System.Diagnostics;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// The DNS server of this machine: a zone reloaded from its file after the file was replaced.
    /// </summary>
    public static class DnsServerManager
    {
        /// <summary>
        /// Reloads the zone (dnscmd /ZoneReload): whether it was done, the command's exit code and
        /// its error output (or why it could not be run).
        /// </summary>
        public static Tuple<bool, int, string> RestartDnsZone(string zoneName)
        {
            try
            {
                var start = new ProcessStartInfo("dnscmd", "/ZoneReload \"" + zoneName + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true
                };
                using (var process = Process.Start(start))
                {
                    var error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    return Tuple.Create(process.ExitCode == 0, process.ExitCode, error);
                }
            }
            catch (Exception ex)
            {
                return Tuple.Create(false, -1, ex.Message);
            }
        }
    }
}
