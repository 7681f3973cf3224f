/*
 * Request to replace a zone's settings text, chosen by zone id.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Dns
{
    public class UpdateDnsZoneDto : Shared.StatusDto
    {
        public int DnsZoneId { get; set; }
        [Required]
        public string ZoneSettings { get; set; }
        /// <summary>
        /// Defaults to true when the payload omits it.
        /// </summary>
        public bool SaveReload { get; set; } = true; 
        
    }
}
