/*
 * Pairs the status fields inherited from StatusDto with a list of domain controllers, which starts
 * empty rather than null.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class DomainControllerListDto : StatusDto
    {
        public IList<DomainControllerDto> DomainControllers { get; set; } = new List<DomainControllerDto>();
    }
}
