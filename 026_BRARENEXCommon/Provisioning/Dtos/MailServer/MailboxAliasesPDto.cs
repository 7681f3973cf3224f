using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.MailServer
{
    /// <summary>
    /// The addresses a mailbox also receives at.
    /// </summary>
    [DataContract]
    public class MailboxAliasesPDto
    {
        [DataMember]
        public List<string> Aliases { get; set; }
    }
}
