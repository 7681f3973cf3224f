using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.PermissionCategory
{
    /// <summary>
    /// Dto for Panel Permission
    /// </summary>
    public class PanelPermissionDto
    {
        /// <summary>
        /// Name of one screen panel permission, paired with whether the user holds it.
        /// </summary>
        public string PermissionName { get; set; }
        public bool IsPermitted { get; set; }
    }

    /// <summary>
    /// Dto for Panel Permissions
    /// </summary>
    public class PanelPermissionsDto : StatusDto
    {
        /// <summary>
        /// Panel permissions of the user in UserId; an empty list means no panel entries were
        /// returned.
        /// </summary>
        public List<PanelPermissionDto> Permissions { get; set; }
        public int UserId { get; set; }
    }
}
