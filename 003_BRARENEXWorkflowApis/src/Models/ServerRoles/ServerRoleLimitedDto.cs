/*
 * Status fields plus only web role settings, which Newtonsoft omits from JSON when null.
 */
#region

using Newtonsoft.Json;

using BRARENEX.Workflow.Apis.Models.Shared;

#endregion

namespace BRARENEX.Workflow.Apis.Models.ServerRoles {
    public class ServerRoleLimitedDto : StatusDto {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public WebServerRoleLimited WebRoleSettings { get; set; }
    }
}
