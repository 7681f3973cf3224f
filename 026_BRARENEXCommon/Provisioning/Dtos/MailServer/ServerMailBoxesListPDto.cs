using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.MailServer
{
    /// <summary>
    /// The mailboxes of a mail domain.
    /// </summary>
    [DataContract]
    public class ServerMailBoxesListPDto
    {
        [DataMember]
        public List<string> Mailboxes { get; set; }
    }
}
