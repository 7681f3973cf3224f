/*
 * Holds the id and name of a mail domain to delete, along with a DnsZones flag.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.MailDomain
{
    public class DeleteMailDomainModel:TemplateModel
    {
        public bool DnsZones { get; set; }
        public string MailDomainName { get; set; }
        public int MailDomainId { get; set; }
    }
}
