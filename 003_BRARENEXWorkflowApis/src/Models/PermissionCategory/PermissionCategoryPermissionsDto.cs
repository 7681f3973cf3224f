using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.PermissionCategory
{
    /// <summary>
    /// Dto for Set Permission for Category
    /// </summary>
    public class PermissionCategoryPermissionsDto : StatusDto
    {
        /// <summary>
        /// Rows for the requested page only; TotalRecords carries the full count so callers can
        /// work out paging.
        /// </summary>
        public IList<PermissionCategoryPermissionDto> PermissionCategoryPermissions { get; set; }
        public int TotalRecords { get; set; }
    }
}
