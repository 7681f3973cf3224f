/*
 * Carries a website's name and id, plus four flags, one per kind of linked item: FTP users,
 * databases, mail domains and DNS zones.
 */
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Website
{
    public class DeleteWebsiteModel:TemplateModel
    {
        /// <summary>
        /// Each flag is false unless it is set.
        /// </summary>
        public bool FtpUsers { get; set; }
        public bool Databases { get; set; }
        public bool MailDomains { get; set; }
        public bool DnsZones { get; set; }
        public string WebsiteName { get; set; }
        public int WebsiteId { get; set; }
    }
}
