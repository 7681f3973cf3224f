using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A mailbox of an organization (UserPrincipalName is its identity), with what it is made or changed with.
    /// </summary>
    [DataContract]
    public class ExchangeMailboxSettingsPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string OrganizationalUnit { get; set; }

        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public string SamAccountName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string PrimarySmtpAddress { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string MailboxType { get; set; }

        [DataMember]
        public bool IsDisabled { get; set; }

        [DataMember]
        public bool ActiveSync { get; set; }

        [DataMember]
        public string ActiveSyncPolicy { get; set; }

        [DataMember]
        public ExchGeneralPropertiesPDto GeneralProperties { get; set; }

        [DataMember]
        public ExchAdvancePropertiesPDto AdvancedProperties { get; set; }

        /// <summary>
        /// The name an archive made for the mailbox is given (CreateArchiveMailbox).
        /// </summary>
        [DataMember]
        public string ArchiveName { get; set; }
    }
}
