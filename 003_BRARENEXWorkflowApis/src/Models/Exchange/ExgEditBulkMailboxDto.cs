/*
 * These are data-transfer shapes for Exchange mailbox requests, and all four classes derive from
 * StatusDto. ExgEditBulkMailboxDto carries one bulk edit: target recipients or an all-users flag,
 * protocol switches, size limits, retention choices and nested profile, advanced, ActiveSync and
 * auto-reply settings. UserGeneralProfileDto holds contact and address fields with validation
 * attributes. The two small classes each pair a mailbox id with either a disable flag or a general
 * profile.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExgEditBulkMailboxDto : StatusDto
    {
        public string Property { get; set; }
        public bool IsAllUsers { get; set; }
        public IList<ExchangeRecipientDto> ExchangeRecipients { get; set; }

        public int MailboxSize { get; set; }
        public int OrganizationId { get; set; }
        public int CResourceId { get; set; }

        public bool IMAP { get; set; }
        public bool POP { get; set; }
        public bool MAPI { get; set; }
        public bool OWA { get; set; }
        public bool ActiveSync { get; set; }
        public bool HideFromAddressBook { get; set; }
        public string DefaultPublicFolderMailbox { get; set; }
        public int MaxIncomingMsgSize { get; set; }
        public int MaxOutgoingMsgSize { get; set; }
        public int ProhibitSend { get; set; }
        public int WarnAt { get; set; }

        //RetentionPolicy
        public bool IsRetentionDefault { get; set; }
        public bool IsPermanentDelete { get; set; }
        public int RetentionDays { get; set; }

        public int OwnerId { get; set; }
        /// <summary>
        /// Serializers that honor IgnoreDataMember skip ApiUserId, so it is neither written out nor
        /// read from an incoming payload through them.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }


        /// <summary>
        /// The mailboxes the bulk edit changes (by their Guid), the name they are renamed to (numbered:
        /// Start's width, Interval's step) and the settings they all get.
        /// </summary>
        public IList<ExgMailboxDto> BulkMailbox { get; set; } = new List<ExgMailboxDto>();
        public string ExchangeMailboxDisplayName { get; set; }
        public int Start { get; set; }
        public int Interval { get; set; }
        /// <summary>
        /// Nullable, so a missing value stays null instead of defaulting to 0.
        /// </summary>
        public int? PerTaskId { get; set; }
        public UserGeneralProfileDto MailboxGeneralProperties { get; set; }
        public UserMailboxAdvancedPropertiesDto MailboxAdvancedProperties { get; set; }
        public string MailboxActiveSyncPolicy { get; set; }
        public ExchangeMailboxOutOfOfficeDto AutoReply { get; set; }
    }

    public class UserGeneralProfileDto : StatusDto
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// MaxLength passes null and fails any Initials string longer than six characters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(6)]
        public string Initials { get; set; }
        public string OfficeLocation { get; set; }
        public string StreetAddress { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        /// <summary>
        /// With Required's default settings, a null, empty or whitespace-only State fails
        /// validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string State { get; set; }

        [Attributes.Validation.NonZero]
        public int CountryId { get; set; }
        public string CountryAbbreviation { get; set; }

        public string JobTitle { get; set; }
        public string Company { get; set; }
        public string Department { get; set; }

        public string BusinessPhone { get; set; }
        public string HomePhone { get; set; }
        public string MobilePhone { get; set; }
        public string Fax { get; set; }
        public string WebPage { get; set; }
        public string Notes { get; set; }
    }

    public class ExgMailboxEnableDisableDto : StatusDto
    {
        public int MailboxId { get; set; }
        public bool IsDisabled { get; set; }

    }

    public class UpdateUserGeneralPropertiesDto : StatusDto
    {
        public int MailboxId { get; set; }
        /// <summary>
        /// The nested profile carries the same annotations as a bulk edit's general properties,
        /// such as the Required State and the six-character Initials limit.
        /// </summary>
        public UserGeneralProfileDto GeneralProfile { get; set; }
    }

}
