using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExgMailboxesModel : PaginationModel
    {
        /// <summary>
        /// Holds one page of results, not the full set.
        /// </summary>
        public IList<ExgMailboxModel> Mailboxes { set; get; }
        /// <summary>
        /// Count across all pages, used for paging.
        /// </summary>
        public int TotalRecords { set; get; }
    }
}
