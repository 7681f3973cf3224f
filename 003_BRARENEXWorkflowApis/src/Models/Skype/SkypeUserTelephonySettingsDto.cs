using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// One user's telephony line settings; SkypeUserId names the user.
    /// </summary>
    public class SkypeUserTelephonySettingsDto : StatusDto
    {
        public int SkypeUserId { get; set; }
        public string TelephonyOption { get; set; }
        public string LineServerUri { get; set; }
        public string LineUri { get; set; }

        /// <summary>
        /// The user (its service id) whose telephony changes.
        /// </summary>
        public int ServiceId { get; set; }
    }
}
