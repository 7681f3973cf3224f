using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Which quota resource of a provider a Skype page looks for: by the resource value's id
    /// (exactly, or any value of the resource) and the kind of Skype server it counts on.
    /// </summary>
    public class UserQuotaResourceSearchModel
    {
        /// <summary>
        /// The kinds of Skype server a resource counts on.
        /// </summary>
        public enum ServerType
        {
            Lync,
            LRS,
            DataTrafficQuota,
            AudioRoute
        }

        public UserQuotaResourceSearchModel(ObjectId providerId, List<string> resourceNames)
        {
            ProviderId = providerId;
            ResourceNames = resourceNames;
        }

        public ObjectId ProviderId { get; set; }
        public List<string> ResourceNames { get; set; }
        public bool IsCallCenterUser { get; set; }
        public ServerType ServerTypeCriteria { get; set; }
        public bool IsSearchExactResource { get; set; }
        public ObjectId ResourceValueId { get; set; }
    }
}
