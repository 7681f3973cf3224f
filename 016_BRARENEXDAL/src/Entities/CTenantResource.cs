using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A setting a tenant (an organization) holds for a resource: its key, its value and whether it
    /// is active.
    /// </summary>
    public class CTenantResource : BusinessBaseObject
    {
        public int CTenantResourceId { get; set; }

        public int OrganizationId { get; set; }

        public string ResourceKey { get; set; }

        public string ResourceValue { get; set; }

        /// <summary>
        /// True while the resource is active.
        /// </summary>
        public bool ResourceStatus { get; set; }
    }
}
