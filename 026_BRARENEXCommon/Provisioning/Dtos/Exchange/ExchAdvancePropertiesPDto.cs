using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The delivery and storage settings of a mailbox, list, contact or public folder (sizes in MB, KB for messages).
    /// </summary>
    [DataContract]
    public class ExchAdvancePropertiesPDto
    {
        [DataMember]
        public int MailboxSize { get; set; }

        [DataMember]
        public int ProhibitSend { get; set; }

        [DataMember]
        public int WarnAt { get; set; }

        [DataMember]
        public int MaxIncomingMsgSize { get; set; }

        [DataMember]
        public int MaxOutgoingMsgSize { get; set; }

        [DataMember]
        public int MaximumRecipients { get; set; }

        [DataMember]
        public bool Imap { get; set; }

        [DataMember]
        public bool Pop { get; set; }

        [DataMember]
        public bool Mapi { get; set; }

        [DataMember]
        public bool Owa { get; set; }

        [DataMember]
        public bool HideFromAddressBook { get; set; }

        [DataMember]
        public bool IsRetentionDefault { get; set; }

        [DataMember]
        public int RetentionDays { get; set; }

        /// <summary>
        /// A public folder's age limit: the days its items are kept.
        /// </summary>
        [DataMember]
        public int AgeLimit { get; set; }

        [DataMember]
        public bool IsPermanentDelete { get; set; }

        [DataMember]
        public string MailboxDatabase { get; set; }

        [DataMember]
        public bool RequireSenderAuthentication { get; set; }

        [DataMember]
        public string ManagedBy { get; set; }

        [DataMember]
        public string Notes { get; set; }
    }
}
