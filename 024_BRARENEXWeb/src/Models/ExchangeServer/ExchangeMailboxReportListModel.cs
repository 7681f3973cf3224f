/*
 * Carries one page of mailbox report rows and a total record count, on top of the inherited paging
 * data.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ExchangeServer
{
    public class ExchangeMailboxReportListModel : PaginationModel
    {
        public IList<ExchangeMailboxReportModel> Mailboxes { get; set; }
        public int TotalRecords { get; set; }
    }
}
