/*
 * Names one recipient of a distribution list by list id, email address and display name.
 */
namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    public class ExchangeDistributionListRecipientDto : StatusDto
    {
        public int DistributionListId { get; set; }

        public string EmailAddress { get; set; }

        public string DisplayName { get; set; }
    }
}
