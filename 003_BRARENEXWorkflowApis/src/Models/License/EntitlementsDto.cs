using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.License
{
    /// <summary>
    /// The modules the licence entitles a user to.
    /// </summary>
    public class EntitlementsDto : StatusDto
    {
        public List<EntitlementDto> Entitlements { get; set; } = new List<EntitlementDto>();
    }

    /// <summary>
    /// A module the licence entitles a user to, by its code (Includes.Modules).
    /// </summary>
    public class EntitlementDto
    {
        public string ModuleCode { get; set; }
    }
}
