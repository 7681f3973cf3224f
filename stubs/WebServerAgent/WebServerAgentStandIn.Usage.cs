// Stand-in for the web server provisioning agent's usage measure (ParseForUsedBandwidthEx of IWebServerService): the
// space a website's root folder takes on this machine's disk and the traffic of the W3C logs in its logs folder (the
// sc-bytes and cs-bytes of each request line, as the "#Fields:" line before it names them).
using System;
using System.IO;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;

namespace BRARENEX.Stubs.WebServerAgent
{
    public partial class WebServerAgentStandIn
    {
        #region Usage

        public BandwidthFolerManagerPDto ParseForUsedBandwidthEx(BandwidthFolerManagerPDto folderManager)
        {
            var root = folderManager.RootFolderPath;
            if (string.IsNullOrEmpty(root) || !Directory.Exists(root))
            {
                folderManager.IsSucceed = false;
                folderManager.StatusMessage = "The folder " + root + " of website " + folderManager.WebsiteName + " does not exist";
                return folderManager;
            }
            folderManager.DiskSpaceUsed = Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories).Sum(f => (double)new FileInfo(f).Length);
            folderManager.BytesSent = 0;
            folderManager.BytesReceived = 0;
            var logs = Path.Combine(root, "logs");
            if (Directory.Exists(logs))
            {
                foreach (var log in Directory.EnumerateFiles(logs, "*.log", SearchOption.AllDirectories))
                {
                    string[] fields = null;
                    foreach (var line in File.ReadLines(log))
                    {
                        if (line.StartsWith("#Fields:", StringComparison.OrdinalIgnoreCase))
                        {
                            fields = line.Substring(8).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            continue;
                        }
                        if (fields == null || line.StartsWith("#") || line.Trim().Length == 0)
                        {
                            continue;
                        }
                        var values = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        folderManager.BytesSent += Bytes(fields, values, "sc-bytes");
                        folderManager.BytesReceived += Bytes(fields, values, "cs-bytes");
                    }
                }
            }
            folderManager.IsSucceed = true;
            return folderManager;
        }

        private static double Bytes(string[] fields, string[] values, string field)
        {
            var index = Array.IndexOf(fields, field);
            double bytes;
            return index >= 0 && index < values.Length && double.TryParse(values[index], out bytes) ? bytes : 0;
        }

        #endregion
    }
}
