/*
 * Describes one hosting service by id, system name, display name, description and server role,
 * along with the status members inherited from StatusDto.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class HostingServiceDto : StatusDto
    {
        public int HostingServiceId { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string ServerRole { get; set; }
    }
}
