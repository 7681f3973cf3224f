using BRARENEX.Workflow.Apis.Models.Emails;
using BRARENEX.Workflow.Apis.Transactions.Helper.Emails;

namespace BRARENEX.Workflow.Apis.Transactions.Helper
{
    /// <summary>
    /// The mails about what the panel set up for a customer.
    /// </summary>
    public class EmailConfigurationHelpers
    {
        /// <summary>
        /// Mails the website's owner what was created with the website (the DomainCreation
        /// template): the site and its address, its FTP login, its mail domain with the webmail
        /// and mail admin addresses, its DNS zone and FTP site. True when the mail was sent.
        /// </summary>
        public bool SendMailForNewWebsiteCreation(MailForWebsiteCreationDto input, string webMailUrl, string webAdminUrl)
        {
            var mailData = new DomainCreation
            {
                DomainName = input.WebsiteName,
                DomainIp = input.IpAddress,
                DomainAccess = "http://" + input.WebsiteName,
                FtpProperties = string.IsNullOrEmpty(input.FtpUserName) ? null : new FtpProp { FtpUserName = input.FtpUserName, FtpUserPassword = input.FtpUserPassword },
                MailProperties = string.IsNullOrEmpty(input.MailDomainName) ? null : new MailProp
                {
                    MailDomainName = input.MailDomainName,
                    MailServerIp = input.MailServerIp,
                    SmtpServer = input.MailServerIp,
                    EmailClientUrl = webMailUrl,
                    EmailAdminUrl = webAdminUrl
                },
                DnsProperties = string.IsNullOrEmpty(input.DnsZoneName) ? null : new DnsProp { DnsZoneName = input.DnsZoneName, DnsServerIp = input.DnsServerIp },
                FtpSiteProperties = input.FtpSiteCreated ? new FtpSiteProp { FtpSiteAddress = "ftp://" + input.WebsiteName } : null
            };
            return new EmailHelperTransaction().SendEmail(nameof(DomainCreation), input.WebsiteOwnerId, mailData, input.OwnerId);
        }
    }
}
