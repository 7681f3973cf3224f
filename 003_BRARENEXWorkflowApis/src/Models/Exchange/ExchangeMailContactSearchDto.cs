using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// Paging fields come from PaginationDto; the string fields are the search filters.
    /// </summary>
    public class ExchangeMailContactSearchDto : PaginationDto
    {
        public string ContactName { get; set; }

        public string DisplayName { get; set; }

        public string PrimaryEmailAddress { get; set; }

        public string DistinguishedName { get; set; }

        public string ExternalEmailAddress { get; set; }

        public string InternalEmailAddress { get; set; }

        /// <summary>
        /// Unlike the journal-rule DTO, OwnerId here is serialized and can be supplied by the
        /// caller.
        /// </summary>
        public int OwnerId { get; set; }

        public int OrganizationId { get; set; }
    }
}
