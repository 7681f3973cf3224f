/*
 * RolesDto wraps a list of RoleDto items, and both inherit StatusDto, so the list and each entry
 * carry their own status fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Roles
{
    public class RolesDto : StatusDto
    {
        public IList<RoleDto> Roles { get; set; }
    }
    
    public class RoleDto : StatusDto
    {
        public int RoleId { get; set; }
        public int UserId { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }

        /// <summary>
        /// With NullValueHandling.Ignore, Json.NET omits this property from output when it is null;
        /// Platform and ProviderSelection behave the same.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerType { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Platform { get; set; }
        
        public bool RemoteOnly { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ProviderSelection { get; set; }
        
        public int DisplayIndex { get; set; }
    }
}
