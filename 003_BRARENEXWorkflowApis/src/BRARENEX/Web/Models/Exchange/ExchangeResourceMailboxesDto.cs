using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// One page of mailboxes plus TotalRecords, the count of all matches across pages.
    /// </summary>
    public class ExchangeResourceMailboxesDto: StatusDto
    {
        public IList<ExchangeResourceMailboxDto> Mailboxes { get; set; }
        public int TotalRecords { get; set; }

        /// <summary>
        /// The organization's resource mailboxes and how many there are.
        /// </summary>
        public IEnumerable<ExchangeResourceMailboxDto> ExchangeResourceMailboxs { get; set; }
        public int ItemsCount { get; set; }
    }
}
