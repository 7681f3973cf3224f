/*
 * Holds one user's call forwarding settings, identified by UserId and ServiceId. They cover the
 * forwarding target, whether forwarding is on, and whether calls are forwarded at once or after a
 * delay given as text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeUserForwardingSettingsDto : StatusDto
    {
        public int UserId { get; set; }
        /// <summary>
        /// Required rejects a null, empty or whitespace-only target, since empty strings are not
        /// allowed by default.
        /// </summary>
        [Required]
        public string ForwardTo { get; set; }
        public Boolean ForwardImmidiately { get; set; }
        public string ForwardAfter { get; set; }
        public Boolean EnableCallForwarding { get; set; }

        /// <summary>
        /// The user (its service id) the settings are of.
        /// </summary>
        public int ServiceId { get; set; }
    }
}
