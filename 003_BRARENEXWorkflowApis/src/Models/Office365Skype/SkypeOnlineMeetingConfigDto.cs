using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365Skype
{
    /// <summary>
    /// Every bool here binds as false when omitted, so a partial update turns off lobby bypass,
    /// anonymous admission and room authorization. EnableAssignedConferenceType and
    /// AssignedConferenceTypeByDefault are separate flags, and the comments say the second only
    /// matters when the first is on. DesignateAsPresenter is free text, with no check on its value
    /// here.
    /// </summary>
    public class SkypeOnlineMeetingConfigDto : StatusDto
    {
        /* UPDATE the consumers of this endpoint when updating these values or adding properties to be in sync */

        /// <summary>
        /// This is the tenant id of the organization
        /// </summary>
        public int OrganizationId { get; set; }

        /// <summary>
        /// Indicates whether unauthenticated people, such as those calling in, can participate by default without waiting in the lobby.
        /// </summary>
        public bool AdmitAnonymousUsersByDefault { get; set; }

        /// <summary>
        /// Indicates whether users are assigned the user as the default conference type when enabled.
        /// </summary>
        public bool AssignedConferenceTypeByDefault { get; set; }

        /// <summary>
        /// Customized footer text shown by default to meeting invitees.
        /// </summary>
        public string CustomFooterText { get; set; }

        /// <summary>
        /// Indicates what is done when a meeting organizer designates someone as a presenter.
        /// </summary>
        public string DesignateAsPresenter { get; set; }

        /// <summary>
        /// Indicates whether to use AssignedConferenceType.
        /// </summary>
        public bool EnableAssignedConferenceType { get; set; }

        /// <summary>
        /// Skype for Business Online URL navigated from the location link.
        /// </summary>
        public string HelpUrl { get; set; }

        /// <summary>
        /// Skype for Business Online URL navigated from the legal network link.
        /// </summary>
        public string LegalUrl { get; set; }

        /// <summary>
        /// Skype for Business Online URL for the logo image.
        /// </summary>
        public string LogoUrl { get; set; }

        /// <summary>
        /// Indicates whether people who join meetings by using phone numbers or system must wait in the lobby by default.
        /// </summary>
        public bool PstnCallersBypassLobby { get; set; }

        /// <summary>
        /// Indicates whether enable authentication to devices is required.
        /// </summary>
        public bool RequireRoomSystemsAuthorization { get; set; }

        /// <summary>
        /// The meeting settings kept for the organization; MeetingInvitationsText is kept as the
        /// partial information anonymous invitees see.
        /// </summary>
        public bool AnonymousUserAutomaticAdmissionEnabled { get; set; }

        public bool DialInEnabled { get; set; }

        public bool AnonymousUsersCanStartMeeting { get; set; }

        public bool AllowExternalUsersToJoinMeeting { get; set; }

        public bool AutomaticallyAdmitParticipants { get; set; }

        public string AutomaticallyAdmittedPeople { get; set; }

        public string MeetingInvitationsText { get; set; }

        /// <summary>
        /// The user who changes the settings.
        /// </summary>
        public int ModifiedByUserId { get; set; }
    }
}
