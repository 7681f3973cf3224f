using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// One page of contacts; TotalRecords is the full match count, so it can exceed the list
    /// length.
    /// </summary>
    public class ExchangeMailContactsDto : StatusDto
    {
        public List<ExchangeMailContactDto> ContactsList { get; set; }

        public int TotalRecords { get; set; }

        /// <summary>
        /// The paging the list was asked with, handed back with it.
        /// </summary>
        public int Page { get; set; }

        public int PageSize { get; set; }

        public string OrderBy { get; set; }

        public string OrderByDirection { get; set; }
    }
}
