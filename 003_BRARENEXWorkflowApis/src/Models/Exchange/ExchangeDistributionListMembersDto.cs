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
        /// <summary>
        /// A refusal with its HTTP status and message.
        /// </summary>
        public static new ExchangeDistributionListMembersDto CreateInstance(int statusCode, string message)
        {
            return CreateInstance<ExchangeDistributionListMembersDto>(statusCode, message);
        }

        public int ExchangeDistributionListId { get; set; }
        public IList<ExchangeRecipientDto> ExchangeRecipients { get; set; }
        /// <summary>
        /// The addresses of the members to add.
        /// </summary>
        public List<string> Members { get; set; } = new List<string>();
    }
}
