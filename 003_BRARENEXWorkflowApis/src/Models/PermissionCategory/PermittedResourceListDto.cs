using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Constants;

namespace BRARENEX.Workflow.Apis.Models.PermissionCategory
{
    /// <summary>
    /// What a user may do with a feature, and over whose resources.
    /// </summary>
    public class PermittedResourceListDto
    {
        public IList<PermittedResourceDto> PermissionAssigned { get; set; }
    }

    public class PermittedResourceDto
    {
        public EnumFeatureType FeatureType { get; set; }

        /// <summary>
        /// The user whose resources the permission covers.
        /// </summary>
        public int OwnerId { get; set; }
    }
}
