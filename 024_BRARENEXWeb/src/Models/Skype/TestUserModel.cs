/*
 * Holds form data for a mailbox user, adding mailbox, organization and protocol fields to
 * ExgActiveSyncModel. CreateNewUser picks which validation conditions apply: the new-user fields
 * (display name, password and its confirmation) or an existing recipient name. Two read-only
 * values are computed from stored fields: MailboxStatus from IsActivated and IsDisabled, and
 * EmailAddress from SystemName and MailDomainName.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Exchange;
using System.ComponentModel.DataAnnotations;
using DynamicExpresso;
using BRARENEX.Web.Attributes;

namespace BRARENEX.Web.Models.Skype
{
    public class TestUserModel : ExgActiveSyncModel
    {
        private Localizer.CaptionDelegate Caption { get; set; }

        public int MailboxId { get; set; }
        public int OwnerId { get; set; }
        public int MailDomainId { get; set; }
        public string MailboxType { get; set; }

        /// <summary>
        /// Conditioned on CreateNewUser being true, the reverse of RecipientName's condition, so
        /// the two fields are tied to opposite choices.
        /// </summary>
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "list-exgmailboxes", "JS1")]
        public string DisplayName { get; set; }
        
        public string SystemName { get; set; }
        public bool CreateNewUser { get; set; } = true;

        public string IsNewUser { get; set; }


        [RequiredIf("CreateNewUser", Operator.EqualTo, false, "list-exgmailboxes", "JS1")]
        public string RecipientName { get; set; }

        [UIHint("Password")]
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "list-exgmailboxes", "JS2")]
        public string Password { get; set; }

        /// <summary>
        /// Compared with Password and, like it, conditioned on CreateNewUser being true.
        /// </summary>
        [EqualTo("Password", "list-exgmailboxes", "JS3")]
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "list-exgmailboxes", "JS4")]
        [UIHint("Password")]
        public string ConfirmPassword { get; set; }

        public string MailDomainName { get; set; }
        public int CResourceId { get; set; }
        public int Country { get; set; }
        /// <summary>
        /// The protocol flags, HideFromAddressBook and both status flags default to true, and the
        /// size limits default to 0.
        /// </summary>
        public bool IMAP { get; set; } = true;
        public bool POP { get; set; } = true;
        public bool MAPI { get; set; } = true;
        public bool OWA { get; set; } = true;
        public int MailboxSize { get; set; } = 0;
        public bool HideFromAddressBook { get; set; } = true;
        public int MaxIncomingMsgSize { get; set; } = 0;
        public int MaxOutgoingMsgSize { get; set; } = 0;
        public string ExistingMailboxUserName { get; set; }
        public bool IsDisabled { get; set; } = true;
        public bool IsActivated { get; set; } = true;

        /// <summary>
        /// IsActivated is checked first: false gives "Pending" whatever IsDisabled holds, while
        /// true gives "Disabled" or "Active" depending on IsDisabled. With both defaults true, a
        /// fresh model reads "Disabled".
        /// </summary>
        public string MailboxStatus => IsActivated
                    ? IsDisabled
                        ? "Disabled"
                        : "Active"
                    : "Pending";

        public string EmailAddress => Utilities.SafeString(SystemName + "@" + MailDomainName);

        public string PrimarySMTPAddress { get; set; }
        [UIHint("GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile { get; set; }

        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string Flag { get; set; }
        public int ProhibitSend { get; set; }
        public int WarnAt { get; set; }
        public string SAMAccount { get; set; }
        public bool MailboxLitigationHoldEnabled { get; set; }
        public int ArchiveMailboxId { get; set; }
        public string MailboxDatabase { get; set; }
        public string OfficeLocation { get; set; }
        public string SubOU { get; set; }
        public string OrganizationMSOLId { get; set; }
       
    }


}
