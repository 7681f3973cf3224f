/*
 * Pairs the status fields inherited from StatusDto with a list of Exchange servers, which starts
 * empty rather than null.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeServerListDto : StatusDto
    {
        public IList<ExchangeServerDto> ExchangeServers { get; set; } = new List<ExchangeServerDto>();
    }
}
