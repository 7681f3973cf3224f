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

        /// <summary>
        /// The user the list is read for when the caller names one; else the caller.
        /// </summary>
        public int ConditionalApiUserId { get; set; }

        /// <summary>
        /// The entity the contacts are listed under (their organization), as the rights check reads it.
        /// </summary>
        public string ParentEntityCode => BRARENEX.Workflow.Apis.Constants.EntitiesAlias.Organization;
    }
}
