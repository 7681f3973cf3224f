/*
 * Describes one domain controller by name and FQDN; a null IpAddress is omitted from
 * Newtonsoft.Json output rather than written as null.
 */
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class DomainControllerDto
    {
        public string Name { get; set; }
        public string Fqdn { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string IpAddress { get; set; }
    }
}
