using System;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Carries one user's enabled or disabled state.
    /// </summary>
    public class SkypeUserStatusDto : StatusDto
    {
        public int UserId { get; set; }
        /// <summary>
        /// False when the body omits it.
        /// </summary>
        public Boolean IsDisabled { get; set; }

        /// <summary>
        /// The user (its service id) and whether it is to be active.
        /// </summary>
        public int ServiceId { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// Whether the user is to be enabled, and its location policy's restrictions.
        /// </summary>
        public bool UserEnabled { get; set; }
        public bool LocationPolicyDisableCallForward { get; set; }
        public bool LocationPolicyDisableCallGroupRing { get; set; }
        public bool LocationPolicyDisableDelegation { get; set; }
        public bool LocationPolicyDisablePstnReRouting { get; set; }
    }
}
