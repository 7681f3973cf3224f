/*
 * Returns several HostHeaderDto bindings as one list, alongside the fields StatusDto contributes.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class HostHeadersDto: StatusDto
    {
        public HostHeadersDto()
        {
        }
        public IList<HostHeaderDto> HostHeaders { get; set; }
    }
}
