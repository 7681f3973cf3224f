/*
 * Mailbox search input: a mail domain id and a mailbox name, plus paging inherited from
 * PaginationModel.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.MailDomain
{
    public class MailBoxSearchModel:PaginationModel
    {
        public int MailDomainId { get; set; }

        public string MailBoxName { get; set; }
    }
}
