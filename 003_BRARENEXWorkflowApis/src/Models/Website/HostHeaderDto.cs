/*
 * Holds one host header binding with its name, IP address, port, prefix, postfix and owning
 * website, plus inherited StatusDto fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class HostHeaderDto : StatusDto
    {
        public string WebsiteName { get; set; }
        /// <summary>
        /// DataAnnotations Required rejects null, empty or whitespace-only names.
        /// </summary>
        [Required]
        public string HostHeaderName { get; set; }
        public string IpAddress { get; set; }
        public int WebsiteId { get; set; }
        public int Port { get; set; }
        public string Prefix { get; set; }
        public string Postfix { get; set; }
        /// <summary>
        /// When null, this property is left out of Newtonsoft JSON instead of written as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string WebserverConfigFile { get; set; }
        public HostHeaderDto()
        { }
    }
}
