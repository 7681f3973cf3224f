/*
 * Describes one VLAN. Data-annotation validation rejects a missing or empty NetworkId or VLANName.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class VLANDto:StatusDto
    {
        public int VLANId { get; set; }
        [Required]
        public string NetworkId { get; set; }
        public int AddedBy { get; set; }
        [Required]
        public string VLANName { get; set; }
        /// <summary>
        /// Data-contract serialization skips this member, so it is neither read from nor written to
        /// the payload.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public int VLANTypeId { get; set; }
        public string VLANType { get; set; }

        public bool IsDeleted { get; set; }
    }
}
