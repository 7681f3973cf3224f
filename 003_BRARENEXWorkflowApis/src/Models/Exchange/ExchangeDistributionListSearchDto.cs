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
    }
}
