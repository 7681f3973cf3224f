using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365Skype
{
    /// <summary>
    /// One Skype Online user's details as read from Office 365: identity, contact data and the
    /// names of the policies assigned to the user.
    /// </summary>
    public class SkypeOnlineUserDetailsDto : StatusDto
    {
        public string UserName { get; set; }
        public int UserId { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string CountryOrRegionDisplayName { get; set; }
        public string Company { get; set; }
        public string Department { get; set; }
        public string Description { get; set; }
        public string HomePhone { get; set; }
        public string IPPhone { get; set; }
        public string City { get; set; }
        public string Alias { get; set; }
        public string UsageLocation { get; set; }
        public bool HideFromAddressLists { get; set; }
        public string SipAddress { get; set; }
        public string OnlineDialinConferencingPolicy { get; set; }
        public string PreferredDataLocation { get; set; }
        public string UserProvisonType { get; set; }
        public string SamAccountName { get; set; }
        public string UserPrincipalName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string WindowsEmailAddress { get; set; }
        public string Sid { get; set; }
        public bool AudioVideoDisabled { get; set; }
        public string AcpInfo { get; set; }
        public string VoicePolicy { get; set; }
        public string CallerIdPolicy { get; set; }
        public string CallingLineIdentity { get; set; }
        public string MobilityPolicy { get; set; }
        public string ConferencingPolicy { get; set; }
        public string BroadcastMeetingPolicy { get; set; }
        public string CloudMeetingPolicy { get; set; }
        public string OnlineVoicemailPolicy { get; set; }
        public string PresencePolicy { get; set; }
        public string VoiceRoutingPolicy { get; set; }
        public string RegistrarPool { get; set; }
        public string DialPlan { get; set; }
        public string IPPhonePolicy { get; set; }
        public string ClientPolicy { get; set; }
        public string ExternalAccessPolicy { get; set; }
        public string HostedVoicemailPolicy { get; set; }
        public string GraphPolicy { get; set; }
        public string ExperiencePolicy { get; set; }
        public string ExternalUserCommunicationPolicy { get; set; }
        public string OnlineDialOutPolicy { get; set; }
        public string LocationPolicy { get; set; }
        public string ClientVersionPolicy { get; set; }
        public string ArchivingPolicy { get; set; }
        public string PinPolicy { get; set; }
        public string AddressBookPolicy { get; set; }
        public string LineURI { get; set; }
    }
}
