/*
 * Wraps a list of DomainControllerDto items in a single response that also carries StatusDto's
 * members.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.WebServer
{
    public class DomainControllersDto : StatusDto
    {
        public IList<DomainControllerDto> DomainControllersList { get; set; }
    }
}
