// Stand-in for the DNS server provisioning agent (see DnsAgentStandIn.cs): a zone's text is
// read as the DNS server reads it, one record a line ("name [ttl] IN type data"); the server
// refuses a text holding a record without a name or with an address that is none.
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace BRARENEX.Stubs.DnsAgent
{
    public partial class DnsAgentStandIn
    {
        #region Records

        /// <summary>
        /// Why the DNS server refuses the zone's text, or null when each record reads.
        /// </summary>
        private static string RefusedRecord(string zoneText)
        {
            foreach (var line in (zoneText ?? string.Empty).Split('\n').Select(l => l.TrimEnd('\r')))
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith(";") || line.StartsWith("$"))
                    continue;
                var fields = line.Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
                int inAt = fields.Length > 3 && fields[1] == "IN" ? 1 : fields.Length > 4 && fields[2] == "IN" && int.TryParse(fields[1], out _) ? 2 : -1;
                if (char.IsWhiteSpace(line[0]) || inAt < 0)
                    return "Record without a name: " + line.Trim();
                string type = fields[inAt + 1].ToUpperInvariant(), data = fields[inAt + 2];
                var family = type == "A" ? AddressFamily.InterNetwork : type == "AAAA" ? AddressFamily.InterNetworkV6 : (AddressFamily?)null;
                if (family != null && !(IPAddress.TryParse(data, out var address) && address.AddressFamily == family && (type == "AAAA" || data.Split('.').Length == 4)))
                    return "Bad address in record: " + line.Trim();
            }
            return null;
        }

        #endregion
    }
}
