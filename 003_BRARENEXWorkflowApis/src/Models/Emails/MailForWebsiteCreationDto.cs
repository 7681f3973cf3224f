/*
 * Plain data carrier with no logic of its own: it gathers owner and server ids, the site name and
 * address, FTP credentials, mail and DNS settings, a virtual directory name and two flags, and
 * adds them to whatever StatusDto provides through inheritance.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Emails
{
    public class MailForWebsiteCreationDto : StatusDto
    {
        public int OwnerId { get; set; }
        public int ServerId { get; set; }
        public int WebsiteOwnerId { get; set; }
        public int MailServerId { get; set; }
        public string WebsiteName { get; set; }
        public string IpAddress { get; set; }
        public string FtpUserName { get; set; }
        public string FtpUserPassword { get; set; }
        public string MailDomainName { get; set; }
        public string MailServerIp { get; set; }
        public string DnsZoneName { get; set; }
        public string DnsServerIp { get; set; }
        public string VirtualDirectoryName { get; set; }
        public bool NameBased { get; set; }
        public bool FtpSiteCreated { get; set; }
        /// <summary>
        /// The name servers are four separate properties rather than a list, so each slot is read
        /// on its own, and any slot left unset stays null.
        /// </summary>
        public string NameServer1 { get; set; }
        public string NameServer2 { get; set; }
        public string NameServer3 { get; set; }
        public string NameServer4 { get; set; }
    }
}
