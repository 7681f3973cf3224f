/*
 * Describes an organizational unit within an organization. RoleName is required for validation,
 * and OwnerId is hidden from serialized data, so payloads neither carry nor set it.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class OrganizationalUnitDto
    {
        public int OrganizationId { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        [Required]
        public string RoleName { get; set; }
        [IgnoreDataMember]
        public int OwnerId { get; set; }

    }
}
