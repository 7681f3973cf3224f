/*
 * Returns a list of organizational units together with the status fields inherited from StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class OrganizationalUnitListDto : StatusDto
    {
        public IList<OrganizationalUnitDto> OrganizationalUnits { get; set; }
    }
}
