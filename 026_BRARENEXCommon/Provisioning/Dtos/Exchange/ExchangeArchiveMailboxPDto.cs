using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A mailbox's archive (quotas in MB).
    /// </summary>
    [DataContract]
    public class ExchangeArchiveMailboxPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public string ArchiveName { get; set; }

        [DataMember]
        public string ArchiveDatabase { get; set; }

        [DataMember]
        public int ArchiveQuota { get; set; }

        [DataMember]
        public int ArchiveWarningQuota { get; set; }

        [DataMember]
        public bool IsEnabled { get; set; }
    }
}
