/*
 * Describes one permission as linked to a category: its display and type details, inheritance,
 * editability and whether the role holds it, plus the status fields inherited from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.PermissionCategory
{
    public class PermissionCategoryPermissionDto : StatusDto
    {
        /// <summary>
        /// Identifies the link between category and permission, which is a separate value from
        /// CategoryId and PermissionId.
        /// </summary>
        public int Category2PermissionId { get; set; }

        public int CategoryId { get; set; }

        public int PermissionId { get; set; }

        public int ParentId { get; set; }

        public string Caption { get; set; }
        public string PermissionCode { get; set; }
        public string SubCategoryName { get; set; }
        public string PermissionName { get; set; }
        public string PermissionDescription { get; set; }
        public bool EditableInd { get; set; }
        public string PermissionType { get; set; }
        public bool InheritFlag { get; set; }
        /// <summary>
        /// Whether the category's role holds the permission (its restriction allows the action).
        /// </summary>
        public bool? IsPermitted { get; set; }

        /// <summary>
        /// Each entry has its own flag, separate from the IsModified flag on PermissionCategoryDto.
        /// </summary>
        public bool IsModified { get; set; }
    }
}
