using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.MailServer
{
    /// <summary>
    /// The mail domains a mail server holds.
    /// </summary>
    [DataContract]
    public class MailDomainListPDto
    {
        [DataMember]
        public List<string> MailDomains { get; set; }
    }
}
