using BRARENEX.Common.Constants;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// A mailbox user's Skype settings: enabled, whether the download menu shows, the features
    /// the user may use and the calling plan.
    /// </summary>
    public class SkypeSettings
    {
        public bool IsEnabled { get; set; }
        public bool Download { get; set; }
        public bool Internet { get; set; }
        public bool Pstn { get; set; }
        public bool Meet { get; set; }
        public bool Phone { get; set; }
        public bool Mobile { get; set; }
        public SkypeCallingPlanOption? CallingPlanOption { get; set; }
    }
}
