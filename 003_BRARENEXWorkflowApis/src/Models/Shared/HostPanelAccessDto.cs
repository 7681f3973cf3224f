/*
 * Holds one host panel access entry: an id and an IP address that model validation requires.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class HostPanelAccessDto
    {
        public int HostPanelAccessId { get; set; }
        [Required]
        public string IpAddress { get; set; }
    }
}
