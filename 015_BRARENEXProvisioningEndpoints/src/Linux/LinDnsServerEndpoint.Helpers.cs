using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;

namespace BRARENEX.Provisioning.Endpoints.Linux
{
    /// <summary>
    /// The zone files and the agent calls of LinDnsServerEndpoint. A zone is kept as a BIND zone
    /// file under templates\input (one per config type), built into templates\output by
    /// BashFileHelper and sent to the server's Linux agent, which runs the DNS script on it. Every
    /// call to the agent answers the agent's output, or a text starting with "Error" when the agent
    /// can't be reached or answers an error code.
    /// </summary>
    public partial class LinDnsServerEndpoint
    {
        #region Class Variables

        /// <summary>
        /// The agent's module the DNS packets are sent to.
        /// </summary>
        private const string AgentModule = "dns";

        /// <summary>
        /// The server's folder the files are sent to, beside the DNS script.
        /// </summary>
        private const string RemoteScriptsDir = "/var/scripts/";

        private const string ErrorPrefix = "Error: ";

        /// <summary>
        /// Lines of the zone file before its records: $ORIGIN, $TTL, SOA and NS.
        /// </summary>
        private const int ZoneHeaderLines = 4;

        private const string DefaultTtl = "3600";

        private readonly string _scriptFileAndPath = Constants.DNS_SCRIPT_FILE_AND_PATH;

        /// <summary>
        /// The action LogRequest logs next.
        /// </summary>
        private string DetailOfAction { get; set; }

        #endregion

        #region Zone files

        /// <summary>
        /// Saves the zone file of each config type (bind and pdns).
        /// </summary>
        private StatusPDto SaveZoneFile(DnsServerPDto dnsManager)
        {
            StatusPDto status = SaveZoneFile(dnsManager, ConfigTypes.bind);
            return status.IsSucceed ? SaveZoneFile(dnsManager, ConfigTypes.pdns) : status;
        }

        /// <summary>
        /// Saves the zone's BIND zone file for configType under templates\input, named as
        /// BashFileHelper builds it. For the action "Add" the records already saved are kept and the
        /// dnsManager's record is added; otherwise the file holds the zone with that record alone.
        /// </summary>
        private StatusPDto SaveZoneFile(DnsServerPDto dnsManager, ConfigTypes configType)
        {
            StatusPDto status = new StatusPDto();
            try
            {
                string file = GetZoneInputFile(dnsManager.DnsServerName, dnsManager.DnsZoneName, configType);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                List<string> records = dnsManager.Action == "Add" && File.Exists(file)
                    ? File.ReadAllLines(file).Skip(ZoneHeaderLines).ToList()
                    : new List<string>();
                if (!String.IsNullOrEmpty(dnsManager.RecordType) && !String.IsNullOrEmpty(dnsManager.RecordText))
                    records.Add(BuildRecordLine(dnsManager.RecordName, dnsManager.TTL, dnsManager.RecordType, dnsManager.RecordPrio, dnsManager.RecordText));
                File.WriteAllText(file, BuildZoneText(dnsManager.DnsServerName, dnsManager.DnsZoneName, records));

                status.IsSucceed = true;
                status.StatusCode = ResponseStatus.Success;
                status.StatusMessage = file;
            }
            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
            {
                status.IsSucceed = false;
                status.StatusCode = ResponseStatus.Error;
                status.StatusMessage = ErrorPrefix + exception.Message;
            }
            return status;
        }

        private static string GetZoneInputFile(string serverName, string zoneName, ConfigTypes configType)
        {
            return Path.Combine(Directory.GetCurrentDirectory(), "templates", BashFileHelper.InputDir,
                Functions.ModifyTemplateFileName(serverName + "." + configType, zoneName));
        }

        /// <summary>
        /// The zone file: $ORIGIN, $TTL, the SOA and NS records naming serverName as primary, then
        /// the records. The SOA serial is the time of writing in seconds, so each new file is newer.
        /// </summary>
        private static string BuildZoneText(string serverName, string zoneName, IEnumerable<string> records)
        {
            string zone = ToFqdn(zoneName);
            string server = ToFqdn(serverName);
            long serial = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

            StringBuilder text = new StringBuilder();
            text.Append("$ORIGIN ").Append(zone).Append('\n');
            text.Append("$TTL ").Append(DefaultTtl).Append('\n');
            text.Append("@\tIN\tSOA\t").Append(server).Append(" hostmaster.").Append(zone)
                .Append(" ( ").Append(serial).Append(" 10800 3600 604800 3600 )\n");
            text.Append("@\tIN\tNS\t").Append(server).Append('\n');
            foreach (string record in records)
                text.Append(record).Append('\n');
            return text.ToString();
        }

        /// <summary>
        /// One record in BIND form: name (@ for the zone itself), TTL, IN, type, the priority of an
        /// MX or SRV record, and the text (quoted for TXT). REV_A and REV_AAAA records are PTR.
        /// </summary>
        private static string BuildRecordLine(string name, string ttl, string recordType, string prio, string recordText)
        {
            string type = recordType.StartsWith("REV_") ? "PTR" : recordType;
            string text = type == "TXT" && !recordText.StartsWith("\"") ? "\"" + recordText + "\"" : recordText;
            return (String.IsNullOrEmpty(name) ? "@" : name) + "\t" + ttl + "\tIN\t" + type + "\t"
                + (String.IsNullOrEmpty(prio) ? "" : prio + " ") + text;
        }

        private static string ToFqdn(string name)
        {
            return name.TrimEnd('.') + ".";
        }

        #endregion

        #region Zones and records on the server

        /// <summary>
        /// Has the DNS script load the zone file sent to the server.
        /// </summary>
        private string CreateNewZone(string serverName, string zoneFilePath)
        {
            return SendAndReceiveCustomScript(serverName, string.Format(Constants.DNS_OPTION_CREATE_ZONE_STRING, _scriptFileAndPath, serverName, zoneFilePath), false);
        }

        /// <summary>
        /// Has the DNS script load the zone file sent to the server as a secondary zone, with its
        /// reverse zone.
        /// </summary>
        private string CreateNewZone(string serverName, string zoneName, string reverseZoneName, string zoneFilePath)
        {
            return SendAndReceiveCustomScript(serverName, string.Format(Constants.DNS_OPTION_CREATE_SECONDARY_ZONE_STRING, _scriptFileAndPath, serverName, zoneName, reverseZoneName, zoneFilePath), false);
        }

        private string CreateForwardZoneOnSlave(string masterServerName, string zoneName)
        {
            return SendAndReceiveCustomScript(masterServerName, string.Format(Constants.DNS_OPTION_SLAVE_ZONE_STRING, _scriptFileAndPath, masterServerName, zoneName), true);
        }

        /// <summary>
        /// As CreateForwardZoneOnSlave for the reverse zone; nothing is sent when there is none.
        /// </summary>
        private string CreateReverseZoneOnSlave(string masterServerName, string reverseZoneName)
        {
            if (String.IsNullOrEmpty(reverseZoneName))
                return string.Empty;
            return SendAndReceiveCustomScript(masterServerName, string.Format(Constants.DNS_OPTION_SLAVE_ZONE_STRING, _scriptFileAndPath, masterServerName, reverseZoneName), true);
        }

        /// <summary>
        /// Has the DNS script remove the record; once done, the record leaves the saved zone files
        /// too, so a later "Add" doesn't send it back.
        /// </summary>
        private string RemoveDnsRecord(string serverName, string zoneName, DnsRecordPDto record)
        {
            string result = SendAndReceiveCustomScript(serverName, string.Format(Constants.DNS_OPTION_RECORD_REMOVE_STRING, zoneName, record.RecordName, record.TTL, record.RecordType, record.RecordPrio, record.RecordText), false);
            if (result.Contains("Error"))
                return result;

            string line = BuildRecordLine(record.RecordName, record.TTL, record.RecordType, record.RecordPrio, record.RecordText);
            foreach (ConfigTypes configType in Enum.GetValues(typeof(ConfigTypes)))
            {
                string file = GetZoneInputFile(serverName, zoneName, configType);
                if (File.Exists(file))
                    File.WriteAllLines(file, File.ReadAllLines(file).Where(l => l != line));
            }
            return result;
        }

        private DnsResultPDto ExistsARecordHelper(DnsServerPDto dnsManager) { return ExistsRecordHelper(dnsManager, "A"); }

        private DnsResultPDto ExistsAaaaRecordHelper(DnsServerPDto dnsManager) { return ExistsRecordHelper(dnsManager, "AAAA"); }

        private DnsResultPDto ExistsCnameRecordHelper(DnsServerPDto dnsManager) { return ExistsRecordHelper(dnsManager, "CNAME"); }

        private DnsResultPDto ExistsMxRecordHelper(DnsServerPDto dnsManager) { return ExistsRecordHelper(dnsManager, "MX"); }

        private DnsResultPDto ExistsNsRecordHelper(DnsServerPDto dnsManager) { return ExistsRecordHelper(dnsManager, "NS"); }

        private DnsResultPDto ExistsTxtRecordHelper(DnsServerPDto dnsManager) { return ExistsRecordHelper(dnsManager, "TXT"); }

        private DnsResultPDto ExistsSoaRecordHelper(DnsServerPDto dnsManager) { return ExistsRecordHelper(dnsManager, "SOA"); }

        private DnsResultPDto ExistsSrvRecordHelper(DnsServerPDto dnsManager) { return ExistsRecordHelper(dnsManager, "SRV"); }

        private DnsResultPDto ExistsPtrRecordHelper(DnsServerPDto dnsManager) { return ExistsRecordHelper(dnsManager, "PTR"); }

        /// <summary>
        /// Looks the record's name up on the server (a name without a final dot is in the zone): one
        /// resource record per answer, its text as the record's text is written (no MX/SRV priority,
        /// no quotes, no final dot). ResultText is "True" when the server answers any, "False" when
        /// none, or the error.
        /// </summary>
        private DnsResultPDto ExistsRecordHelper(DnsServerPDto dnsManager, string recordType)
        {
            string zone = dnsManager.DnsZoneName.TrimEnd('.');
            string name = dnsManager.RecordName;
            string fullName = String.IsNullOrEmpty(name) || name == "@" ? zone
                : name.EndsWith(".") ? name
                : name + "." + zone;

            string output = SendAndReceiveCustomScript(dnsManager.DnsServerName, string.Format(Constants.DNS_RECORD_LOOKUP_STRING, fullName, recordType), false);
            DnsResultPDto result = new DnsResultPDto();
            if (output.StartsWith(ErrorPrefix))
            {
                result.ResultText = output;
                return result;
            }

            foreach (string answer in output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim()).Where(a => a.Length > 0))
            {
                string text = recordType == "MX" || recordType == "SRV" ? answer.Substring(answer.IndexOf(' ') + 1) : answer;
                result.ResourceRecords.Add(new DnsResourcePDto { RecordText = text.Trim('"').TrimEnd('.') });
            }
            result.ResultText = result.ResourceRecords.Count > 0 ? "True" : "False";
            return result;
        }

        #endregion

        #region Agent calls

        /// <summary>
        /// Sends a built file (a path relative to the current directory, or a full one) to the
        /// server's scripts folder.
        /// </summary>
        private string SendFile(string filePath, DnsServerPDto dnsManager, bool syncingFile)
        {
            if (String.IsNullOrEmpty(filePath))
                return ErrorPrefix + "no file was built for zone " + dnsManager.DnsZoneName;

            string localPath = Path.Combine(Directory.GetCurrentDirectory(), filePath.Replace('\\', Path.DirectorySeparatorChar));
            try
            {
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(localPath)))
                {
                    return SendFile(stream, dnsManager.DnsServerName, RemoteScriptsDir, (int)stream.Length, Path.GetFileName(localPath), syncingFile);
                }
            }
            catch (IOException exception)
            {
                return ErrorPrefix + exception.Message;
            }
        }

        /// <summary>
        /// Sends the first length bytes of stream to remoteDir/fileName on the server (a relative
        /// remoteDir is under the scripts folder); syncingFile asks the agent to pass the file on to
        /// the zone's slaves too.
        /// </summary>
        private string SendFile(MemoryStream stream, string serverName, string remoteDir, int length, string fileName, bool syncingFile)
        {
            byte[] content = new byte[length];
            stream.Position = 0;
            int read = stream.Read(content, 0, length);

            return SendToAgent("sendfile", new List<PacketParam>
            {
                new PacketParam("ServerName", serverName),
                new PacketParam("FilePath", ConvertPathToLinuxFormat(remoteDir + fileName), true),
                new PacketParam("Content", Convert.ToBase64String(content, 0, read), true),
                new PacketParam("SyncingFile", syncingFile ? "true" : "false")
            });
        }

        /// <summary>
        /// Has the agent run the command line on the server and answers its output.
        /// </summary>
        private string SendAndReceiveCustomScript(string serverName, string script, bool syncingFile)
        {
            return SendToAgent("runscript", new List<PacketParam>
            {
                new PacketParam("ServerName", serverName),
                new PacketParam("Script", script, true),
                new PacketParam("SyncingFile", syncingFile ? "true" : "false")
            });
        }

        /// <summary>
        /// As SendAndReceiveCustomScript, the output as UTF-8 bytes.
        /// </summary>
        private byte[] SendAndReceiveFile(string serverName, string remoteFile)
        {
            return Encoding.UTF8.GetBytes(SendAndReceiveCustomScript(serverName, remoteFile, false));
        }

        /// <summary>
        /// Sends the action to the agent at the service detail's end point: the data of a successful
        /// answer as text, otherwise "Error: " and the reason.
        /// </summary>
        private string SendToAgent(string action, List<PacketParam> parameters)
        {
            StatusPDto status;
            try
            {
                status = GetResult(ExecuteLinuxCommand(AgentModule, action, parameters, _serviceDetail.EndPoint));
            }
            catch (WebException exception)
            {
                return ErrorPrefix + exception.Message;
            }
            return status.IsSucceed ? WebUtility.HtmlDecode(status.StatusResult) : ErrorPrefix + status.StatusMessage;
        }

        private void LogRequest(params string[] details)
        {
            LogHelper.Logger.Info("LinDnsServerEndpoint: " + string.Join(", ", details));
        }

        #endregion
    }
}
