/*
 * Describes one NAT mapping between an external and an internal IP address on a server, with
 * inherited status fields. Model validation requires both addresses, and ServerId also carries the
 * custom NonZero check.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.NatIpAddress
{
    public class NatIpAddressDto : StatusDto
    {
        [NonZero]
        public int ServerId { get; set; }
        public string ServerName { get; set; }
        public string ServerIp { get; set; }
        public int NatId { get; set; }
        [Required]
        public string ExternalIpAddress { get; set; }
        [Required]
        public string InternalIpAddress { get; set; }
        public string IpType { get; set; }
        public int Limit { get; set; }
        public int IsIPv6 { get; set; }
    }
}
