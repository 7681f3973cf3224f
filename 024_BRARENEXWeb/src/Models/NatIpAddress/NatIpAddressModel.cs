/*
 * Holds one NAT address mapping that ServerId ties to a server, with separate IPv4 and IPv6 pairs
 * of external and internal addresses. The integer IsIPv6 is the condition that the validation
 * attributes on those pairs and on Limit compare against. Alongside the mapping it carries the
 * server's name and address, the list of servers to choose from, an action type and a message, and
 * it extends TemplateModel. ExternalIpAddress and InternalIpAddress sit beside the family-specific
 * pairs without any attributes of their own.
 */
#region Using Directives

using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;

using System.ComponentModel.DataAnnotations;
using System.Web;

#endregion

namespace BRARENEX.Web.Models.NatIpAddress
{
    public class NatIpAddressModel : TemplateModel
    {
        private CaptionDelegate Caption { get; set; }

        public int NatId { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        public int ServerId { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        /// <summary>
        /// Both IPv4 fields carry condition value 0 for IsIPv6 and the same two trailing arguments,
        /// so they are tied to the same IsIPv6 value as a pair.
        /// </summary>
        [RequiredIf("IsIPv6", 0, "ip-address", "JS6")]
        public string IPv4ExternalIpAddress { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        [RequiredIf("IsIPv6", 0, "ip-address", "JS6")]
        public string IPv4InternalIpAddress { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        /// <summary>
        /// The IPv6 pair mirrors the IPv4 pair, with condition value 1 instead of 0.
        /// </summary>
        [RequiredIf("IsIPv6", 1, "ip-address", "JS6")]
        public string IPv6ExternalIpAddress { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        [RequiredIf("IsIPv6", 1, "ip-address", "JS6")]
        public string IPv6InternalIpAddress { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        /// <summary>
        /// These unsuffixed addresses carry no attributes, so nothing in this model validates them,
        /// whatever IsIPv6 holds.
        /// </summary>
        public string ExternalIpAddress { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        public string InternalIpAddress { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        /// <summary>
        /// This is an int rather than a bool, and the attributes here compare it with 0 and 1.
        /// </summary>
        public int IsIPv6 { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        public string ServerName { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        public string ServerIp { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        public string SeverDisplayName
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The pattern accepts one to three digits from 0 to 255: 255 matches through 25[0-5], 249
        /// through 2[0-4][0-9], and 256 matches no branch. Operator.EqualTo with 0 ties this check
        /// to IsIPv6.
        /// </summary>
        [RegularExpressionIf("^([01]?[0-9]?[0-9]|2[0-4][0-9]|25[0-5])$", "IsIPv6", Operator.EqualTo, 0, "ip-address", "JS9")]
        public int Limit { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        public string IpType { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        /// <summary>
        /// The servers the mapping may be made on.
        /// </summary>
        public System.Collections.Generic.List<BRARENEX.Web.Models.Servers.ServerModel> Servers { get; set; }

        public BRARENEX.Web.Common.Enums.ActionType ActionType { get; set; }

        /// <summary>
        /// Whether the external address is found by the server itself; null when the form leaves
        /// it out.
        /// </summary>
        public bool? NatAutoGenerate { get; set; }

        /// <summary>
        /// The subnet or address the mapping is for, and the message the network page shows with
        /// it.
        /// </summary>
        public string IpAddress { get; set; }

        public string Message { get; set; }
    }
}
