/*
 * Names one website to import together with its DNS and mail server role ids.
 */
namespace BRARENEX.Web.Models.Website
{
    public class WebsiteToImportModel
    {
        public string WebsiteName { get; set; }
        public int DnsServerRoleId { get; set; }
        public int MailServerRoleId { get; set; }
    }
}
