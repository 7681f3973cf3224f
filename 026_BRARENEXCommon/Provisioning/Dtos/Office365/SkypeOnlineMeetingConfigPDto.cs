using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SkypeOnlineMeetingConfigPDto
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public bool AdmitAnonymousUsersByDefault { get; set; }

        [DataMember]
        public bool AssignedConferenceTypeByDefault { get; set; }

        [DataMember]
        public string CustomFooterText { get; set; }

        [DataMember]
        public string DesignateAsPresenter { get; set; }

        [DataMember]
        public bool EnableAssignedConferenceType { get; set; }

        [DataMember]
        public string HelpUrl { get; set; }

        [DataMember]
        public string LegalUrl { get; set; }

        [DataMember]
        public string LogoUrl { get; set; }

        [DataMember]
        public bool PstnCallersBypassLobby { get; set; }

        [DataMember]
        public bool RequireRoomSystemsAuthorization { get; set; }
    }
}
