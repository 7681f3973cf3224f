using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.MailServer
{
    /// <summary>
    /// A mail domain on the mail server.
    /// </summary>
    [DataContract]
    public class MailDomainPDto
    {
        /// <summary>
        /// The mail server's kind (SmarterMail, MailEnable, hMailServer…).
        /// </summary>
        [DataMember]
        public string MailServerType { get; set; }

        [DataMember]
        public string MailDomainName { get; set; }
    }
}
