/*
 * Holds filter criteria for a paged mail domain search, inheriting paging fields and adding
 * domain, owner, website and server values plus a mail-only flag.
 */
using BRARENEX.Web.Common;
using BRARENEX.Common;

namespace BRARENEX.Web.Models.MailDomain
{
    public class MailDomainSearchModel : Shared.PaginationModel
    {
        public int MailDomainId { get; set; }
        public int UserId { get; set; }
        public string MailDomainName { get; set; }
        public int Websiteid { get; set; }
        public string ProviderName { get; set; }
        public string OwnerName { get; set; }
        public int OwnerId { get; set; }
        public string WebsiteName { get; set; }
        public string ServerName { get; set; }
        public bool MailOnly { get; set; }

    }
}
