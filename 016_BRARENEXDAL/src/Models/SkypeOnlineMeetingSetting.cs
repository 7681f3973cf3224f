using System;

namespace BRARENEX.DAL.Models
{
    /// <summary>
    /// The Skype Online meeting settings of an Office 365 organization.
    /// </summary>
    public class SkypeOnlineMeetingSetting
    {
        public int Id { get; set; }

        public int OrgId { get; set; }

        public bool AnonymousUserAutomaticAdmissionEnabled { get; set; }

        public bool DialInEnabled { get; set; }

        public bool AnonymousUsersCanStartMeeting { get; set; }

        public bool AllowExternalUsersToJoinMeeting { get; set; }

        public bool AutomaticallyAdmitParticipants { get; set; }

        public string AutomaticallyAdmittedPeople { get; set; }

        public string MeetingInvitationsPartialInformationForAnonymous { get; set; }

        /// <summary>
        /// The meeting settings the tenant was given (the organization's meeting page).
        /// </summary>
        public bool AdmitAnonymousUsersByDefault { get; set; }

        public bool PstnCallersBypassLobby { get; set; }

        public string CustomFooterText { get; set; }

        public string HelpUrl { get; set; }

        public int ModifiedByUserId { get; set; }

        public DateTime ModifiedDate { get; set; }
    }
}
