/*
 * Holds one page of MailDomainModel items together with a TotalRecords count for pagination.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.MailDomain
{
    public class MailDomainsModel: Shared.PaginationModel
    {
        public MailDomainsModel()
        {
        }
        public IList<MailDomainModel> MailDomains { get; set; }
        public int TotalRecords { get; set; }
    }
}
