using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The journal rule of an organization and the mailbox its journal reports go to.
    /// </summary>
    [DataContract]
    public class JournalRulePDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string JournalRuleName { get; set; }

        [DataMember]
        public string JournalingMailbox { get; set; }

        [DataMember]
        public string JournalingMailboxPassword { get; set; }

        [DataMember]
        public string MailboxDatabase { get; set; }

        [DataMember]
        public string MailboxSize { get; set; }

        [DataMember]
        public bool Enabled { get; set; }
    }
}
