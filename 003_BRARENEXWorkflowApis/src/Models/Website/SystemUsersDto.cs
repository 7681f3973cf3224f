/*
 * Carries a list of system user names as strings alongside the fields inherited from StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    /// <summary>
    /// represents system users
    /// </summary>
    public class SystemUsersDto : StatusDto
    {
        public IList<string> SystemUsers { get; set; }
    }
}
