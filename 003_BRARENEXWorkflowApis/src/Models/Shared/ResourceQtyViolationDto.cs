/*
 * Reports a resource's desired, allocated, sold, used and remaining quantities. A composite
 * resource can carry sub-resources with the same quantity fields, and the users affected can be
 * attached.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class ResourceQtyViolationDto
    {
        public int ResourceId { get; set; }
        public string ResourceDisplayName { get; set; }
        public int DesiredQty { get; set; }
        public int AllocatedQty { get; set; }
        public int SoldQty { get; set; }
        public int UsedQty { get; set; }
        public int RemainingQty { get; set; }
        /// <summary>
        /// IgnoreDataMember leaves IsComposite out of serialized data.
        /// </summary>
        [IgnoreDataMember]
        public bool IsComposite { get; set; }
        /// <summary>
        /// With NullValueHandling.Ignore, a null list is left out of the JSON rather than written
        /// as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<SubResourceQtyViolationDto> SubResources { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<ResourceQtyViolationAffacteesDto> AffactedUsers { get; set; }
    }

    /// <summary>
    /// Has the parent's quantity fields but no sub-resources or affected users, so nesting stops at
    /// one level.
    /// </summary>
    public class SubResourceQtyViolationDto
    {
        public int ResourceId { get; set; }
        public string ResourceDisplayName { get; set; }
        public int DesiredQty { get; set; }
        public int AllocatedQty { get; set; }
        public int SoldQty { get; set; }
        public int UsedQty { get; set; }
        public int RemainingQty { get; set; }
    }
}
