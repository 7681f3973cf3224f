using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// A Skype user as the users' routes read and change it: the user, the SIP service of its SIP domain, whether its
    /// server is managed here, the line URIs assigned to it, and its profile, policy, transfer and location settings.
    /// </summary>
    public class SkypeUserModel : SkypeUserDto
    {
        public int SipServiceType { get; set; }

        public bool? IsManagedServer { get; set; }

        public List<LineUriDto> AssociatedLines { get; set; } = new List<LineUriDto>();

        public string UserName { get; set; }

        public string InvitationEmailID { get; set; }

        public bool UseCommonDisplayNumber { get; set; }

        public string AccountLocation { get; set; }

        public string CountryAbbr { get; set; }

        public string UrgentCallingSite { get; set; }

        public string ConferenceDialInPolicy { get; set; }

        public bool GeographicallyRedundantVoicemailEnabled { get; set; }

        public string VideoInteropServicePolicy { get; set; }

        public bool SfbExchUnifiedMessaging { get; set; }

        public string VoiceRoutingPolicy { get; set; }

        public bool InBoundBlindTransferEnabled { get; set; }

        public bool InBoundConsultativeTransferEnabled { get; set; }

        public bool OutBoundBlindTransferEnabled { get; set; }

        public bool OutBoundConsultativeTransferEnabled { get; set; }

        public bool BusyOnBusyEnabled { get; set; }

        public bool LocationPolicyDisableCallForward { get; set; }

        public bool LocationPolicyDisableCallGroupRing { get; set; }

        public bool LocationPolicyDisableDelegation { get; set; }

        public bool LocationPolicyDisablePstnReRouting { get; set; }

        public bool LocationPolicyOptimizeDeviceDialing { get; set; }

        public string LocationPolicyVideoPortalMode { get; set; }

        public bool EnableBDIAlert { get; set; }
    }
}
