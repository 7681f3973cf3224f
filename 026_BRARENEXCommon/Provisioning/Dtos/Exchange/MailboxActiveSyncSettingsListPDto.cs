using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// ActiveSync settings of mailboxes.
    /// </summary>
    [DataContract]
    public class MailboxActiveSyncSettingsListPDto
    {
        [DataMember]
        public List<MailboxActiveSyncSettingsPDto> Settings { get; set; }
    }
}
