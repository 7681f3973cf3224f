using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The outcome of making a mailbox, with the identity the server gave it.
    /// </summary>
    [DataContract]
    public class MailboxStatusPDto : StatusPDto
    {
        [DataMember]
        public string Guid { get; set; }

        [DataMember]
        public string SamAccountName { get; set; }

        [DataMember]
        public string PrimarySmtpAddress { get; set; }
    }
}
