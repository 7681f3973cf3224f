/*
 * Search criteria for resources and for base OS components; both carry an owner id.
 */
using System.Runtime.Serialization;
namespace BRARENEX.Workflow.Apis.Models.Resource
{
    public class ResourceSearchDto
    {
        public string HostingService { get; set; }

        public string ResourceName { get; set; }

        public string ProviderType { get; set; }

        public bool IsComposite { get; set; }

        public string RoleName { get; set; }

        public int OwnerId { get; set; }
    }

    public class BaseOsSearchDto
    {

        /// <summary>
        /// Serializers that honour IgnoreDataMember neither read nor write this field, so code must
        /// set it.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }
        public string ResourceComponentName { get; set; }
        public string ProviderName { get; set; }
    }
}
