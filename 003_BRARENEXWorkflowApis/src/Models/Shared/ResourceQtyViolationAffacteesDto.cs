/*
 * Holds one user's desired, allocated, sold and used quantities of a resource. ResourceId and
 * ResourceDisplayName are marked IgnoreDataMember, so serializers that honour it leave them out.
 */
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class ResourceQtyViolationAffacteesDto
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        [IgnoreDataMember]
        public int ResourceId { get; set; }
        [IgnoreDataMember]
        public string ResourceDisplayName { get; set; }
        public int DesiredQty { get; set; }
        public int AllocatedQty { get; set; }
        public int SoldQty { get; set; }
        public int UsedQty { get; set; }
    }
}
