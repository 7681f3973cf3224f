/*
 * Carries the values of one website setup as plain settable properties: owner and server ids, site
 * name and IP, FTP login, mail domain, DNS zone, virtual directory and name servers. It adds no
 * logic to what it inherits from StatusModel.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Email
{
    public class MailForWebsiteCreationModel : StatusModel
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

	    /// <summary>
	    /// Both flags start true, so they stay true unless a caller sets them false.
	    /// </summary>
	    public bool NameBased { get; set; } = true;

        public bool FtpSiteCreated { get; set; } = true;

        /// <summary>
        /// Up to four name servers, each null until assigned.
        /// </summary>
        public string NameServer1 { get; set; }
        public string NameServer2 { get; set; }
        public string NameServer3 { get; set; }
        public string NameServer4 { get; set; }
    }
}
