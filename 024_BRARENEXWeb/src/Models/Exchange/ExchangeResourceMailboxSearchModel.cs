/*
 * Search filters for a paged resource mailbox list: name and organization keys added to
 * PaginationModel's paging.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangeResourceMailboxSearchModel : PaginationModel
    {
        public string DisplayName { set; get; }
        public int OrganizationId { set; get; }
        public string OrganizationMSOLId { set; get; }
    }
}
