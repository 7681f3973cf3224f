/*
 * Resource models for the workflow APIs. ResourceDto adds type, ownership, role, provider and
 * component data to the fields it gets from AddUpdateResourceDto. ResourcesDto holds a list of
 * these with a total count and the StatusDto status fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Resource
{
    public class ResourceDto : AddUpdateResourceDto
    {
        public int DefaultValue { get; set; }
        public string DependentOn { get; set; }
        public int OwnerId { get; set; }

        public string ResourceBehaviourType { get; set; }
        public string ResourceType { get; set; }

        public string ProvisioningTypes { get; set; }
        public string ServerRoleTypes { get; set; }

        public string SupportedRoleProviders { get; set; }

        public string ProviderSelection { get; set; }
        public string Role { get; set; }
        public int DisplayIndex { get; set; }


        /// <summary>
        /// Serializers that honour IgnoreDataMember skip this flag, so it is not written out or
        /// read back.
        /// </summary>
        [IgnoreDataMember]
        public bool HasComponents { get; set; }

        public IList<ResourceComponentDto> ResourceComponents { get; set; }

        /// <summary>
        /// Json.NET leaves this property out of the output when it is null, rather than writing
        /// null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ResourceMetadataDto ResourcesMetadata { get; set; }

        [IgnoreDataMember]
        public string ResourceMetadata { get; set; }

        [IgnoreDataMember]
        public string Region { get; set; }

        public bool IsUsageBased { get; set; }
    }

    public class ResourcesDto: StatusDto
    {
        public IList<ResourceDto> Resources { get; set; }
        /// <summary>
        /// Kept apart from Resources.Count; nothing here ties the two together.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
