using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A mail domain on the mail server of a mail role, for a website or mail only.
    /// </summary>
    public class MailDomain : BusinessBaseObject
    {
        public int MailDomainId { get; set; }

        public string MailDomainName { get; set; }

        public int OwnerId { get; set; }

        public string OwnerName { get; set; }

        public int ServerRoleId { get; set; }

        public int ServerId { get; set; }

        public string ServerName { get; set; }

        public string MailServerIp { get; set; }

        public int WebsiteId { get; set; }

        public string WebsiteName { get; set; }

        public bool MailOnly { get; set; }

        public string ProviderName { get; set; }

        public int DnsServerRoleId { get; set; }

        public int AddedBy { get; set; }

        public DateTime DateAdded { get; set; }
    }
}
