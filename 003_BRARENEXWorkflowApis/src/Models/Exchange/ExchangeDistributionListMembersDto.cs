using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// Members use the ExchangeServer recipient shape, not the list's own recipient DTO.
    /// </summary>
    public class ExchangeDistributionListMembersDto:StatusDto
    {
        public int ExchangeDistributionListId { get; set; }
        public IList<ExchangeRecipientDto> ExchangeRecipients { get; set; }
    }
}
