/*
 * Carries a control server update: its id, names, URL and acting user id.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    public class ControlServers2ProvisioningServersUpdateDto
    {
        [Required]
        public int ControlServerId { get; set; }

        [Required]
        public string SystemName { get; set; }

        [Required]
        public string FriendlyName { get; set; }

        public string Url { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// Starts true, so a request omitting it keeps true, not false.
        /// </summary>
        public bool ForAllProvisioningServers { get; set; } = true;
    }
}
