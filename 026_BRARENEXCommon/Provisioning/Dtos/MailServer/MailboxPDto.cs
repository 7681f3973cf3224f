using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.MailServer
{
    /// <summary>
    /// A mailbox of a mail domain.
    /// </summary>
    [DataContract]
    public class MailboxPDto : MailDomainPDto
    {
        /// <summary>
        /// The mailbox (the address's local part).
        /// </summary>
        [DataMember]
        public string MailboxName { get; set; }

        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// In MB.
        /// </summary>
        [DataMember]
        public int MailboxSize { get; set; }

        [DataMember]
        public string ForwardAddress { get; set; }

        [DataMember]
        public bool IsDomainAdmin { get; set; }

        /// <summary>
        /// An address the mailbox also receives at.
        /// </summary>
        [DataMember]
        public string MailboxAlias { get; set; }
    }
}
