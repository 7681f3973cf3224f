using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// Paging fields come from PaginationDto; zero on an int filter means it was not supplied.
    /// </summary>
    public class ExchangeDistributionListSearchDto:PaginationDto
    {
        public int OwnerId { get; set; }
        public int OrganizationId { get; set; }
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }

        /// <summary>
        /// A search of the organization's directory: the start of the value of the attribute named
        /// (e.g. "mail", "name", "displayName"); no filter lists all.
        /// </summary>
        public string SearchFilter { get; set; }
        public string SearchFilterAttribute { get; set; }
        /// <summary>
        /// The endpoint the lists are kept at: the Office 365 organization whose tenant holds them; 0 or less: the
        /// organization named ExchangeOrgName.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public int EndpointId { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string ExchangeOrgName { get; set; }

        [System.Runtime.Serialization.IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// The paging asked for, as the answer carries it.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public MetaDto Meta => _meta ?? (_meta = new MetaDto { Page = CurrentPage, Size = PageSize, SortBy = SortBy, SortOrder = SortOrder });

        private MetaDto _meta;
    }
}
