/*
 * Carries one domain controller's server id and name, together with the members inherited from
 * StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.WebServer
{
    public class DomainControllerDto : StatusDto
    {
        public int ServerId { get; set; }
        public string Name { get; set; }
    }
}
