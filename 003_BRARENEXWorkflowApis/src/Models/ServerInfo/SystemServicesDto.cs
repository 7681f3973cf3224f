/*
 * Wraps a list of SystemServiceDto entries in a StatusDto-derived response.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ServerInfo
{
    public class SystemServicesDto : StatusDto
    {
        public IList<SystemServiceDto> SystemServices { get; set; }
    }
}
