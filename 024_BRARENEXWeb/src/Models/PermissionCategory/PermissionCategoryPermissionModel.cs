using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.PermissionCategory
{
    public class PermissionCategoryPermissionModel : TemplateModel
    {
        /// <summary>
        /// Id of the link row between a category and a permission.
        /// </summary>
        public int Category2PermissionId { get; set; }
        public int CategoryId { get; set; }
        public int PermissionId { get; set; }
        public int ParentId { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// Marks this link as changed during editing.
        /// </summary>
        public bool IsModified { get; set; }
    }
}
