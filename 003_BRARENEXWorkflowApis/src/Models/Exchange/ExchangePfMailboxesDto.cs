/*
 * Wraps a list of ExchangePfMailboxDto items with a TotalRecords count and the StatusDto fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangePfMailboxesDto : StatusDto
    {
        public ExchangePfMailboxesDto()
        {
        }

        /// <summary>
        /// Null until assigned, because the constructor creates no list.
        /// </summary>
        public IList<ExchangePfMailboxDto> PfMailboxes { get; set; }

        public int TotalRecords { get; set; }
    }
}
