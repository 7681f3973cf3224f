/*
 * Carries one DNS zone between views and the server. It holds ids, owner and provider names, the
 * zone settings text, web, mail and DNS server addresses, and four name server fields. Validation
 * attributes on the name, type, user name and web server IP fields check user input.
 */
namespace BRARENEX.Web.Models.Dns
{
    using BRARENEX.Web.Attributes.Validation;
    using BRARENEX.Web.Models.Shared;
    using Newtonsoft.Json;

    public class DnsZoneModel : TemplateModel
    {
        public int DnsZoneId { get; set; }

        public int OwnerId { get; set; }

        public string OwnerName { get; set; }

        public string ProviderName { get; set; }

        public int WebsiteId { get; set; }

        public int ServerRoleId { get; set; }

        /// <summary>
        /// The zone name is always required; its message is looked up by the "dns-zone" group and a
        /// key.
        /// </summary>
        [LocalizedRequired("dns-zone", "JS4")]
        public string DnsZoneName { get; set; }

        /// <summary>
        /// Whether a type must be given depends on WebsiteId compared with "0".
        /// </summary>
        [RequiredIf("WebsiteId", "0", "dns-zone", "JS6")]
        public string DnsZoneType { get; set; }

        public string ZoneSettings { get; set; }

        /// <summary>
        /// This check is keyed on the CreateForMe flag compared with "0".
        /// </summary>
        [RequiredIf("CreateForMe", "0", "dns-zone", "JS5")]
        public string UserName { get; set; }

        public bool CreateForMe { get; set; }

        /// <summary>
        /// Like DnsZoneType, the web server IP check depends on WebsiteId.
        /// </summary>
        [RequiredIf("WebsiteId", "0", "dns-zone", "JS7")]
        public string WebServerIp { get; set; }

        public string MailServerIp { get; set; }

        public string WebsiteType { get; set; }

        public int TimeDifference { get; set; }

        public bool SaveReload { get; set; }

        public bool WebSiteDashBoard { get; set; }

        /// <summary>
        /// Maps the stored zone type code to a localized label. A null or unlisted code falls to
        /// the default case and gives an empty string rather than throwing.
        /// </summary>
        public string DisplayDnsType
        {
            get 
            {
                switch (this.DnsZoneType)
                {
                    case "AS": return StringResources.as_word;
                    case "GC": return StringResources.gc;
                    case "MC": return StringResources.mc;
                    case "VC": return StringResources.vc;
                    case "FWZ": return StringResources.fwz;
                    case "MWZ": return StringResources.mwz;
                    case "MG1": return StringResources.mg1;
                    case "MG2": return StringResources.mg2;
                    case "AX": return StringResources.ax;
                    case "GD": return StringResources.gd;
                    case "MD": return StringResources.md;
                    case "VD": return StringResources.vd;
                    case "UDW": return StringResources.udw;
                    case "MW": return StringResources.mw;
                    case "VM": return StringResources.vm;
                    case "VH": return StringResources.vh;
                    case "ST": return StringResources.st;
                    case "MY": return StringResources.my;
                    case "RD": return StringResources.rd;
                    default: return "";
                }
            }
        }

        /// <summary>
        /// When ServerName is null, Json.NET leaves it out of the serialized output.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }

        public string DnsServerIp { get; set; }

        public string NameServer1 { get; set; }

        public string NameServer2 { get; set; }

        public string NameServer3 { get; set; }

        public string NameServer4 { get; set; }
    }
}
