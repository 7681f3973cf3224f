using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.MailServer
{
    /// <summary>
    /// A mail domain with its settings, to create or as read.
    /// </summary>
    [DataContract]
    public class MailServerPDto : MailDomainPDto
    {
        /// <summary>
        /// The domain's administrator mailbox and its address.
        /// </summary>
        [DataMember]
        public string AdminDefaultAlias { get; set; }

        [DataMember]
        public string AdminEmailAddress { get; set; }

        [DataMember]
        public string AdminPassword { get; set; }

        [DataMember]
        public string MailDomainIp { get; set; }

        [DataMember]
        public int MaxMailBoxes { get; set; }
    }
}
