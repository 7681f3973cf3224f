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

        /// <summary>
        /// The permission as the back end lists and updates it: its code ("Code.SubCategory" split
        /// in two), name, description, flags and type ("parent" passes InheritFlag on).
        /// </summary>
        public string PermissionCode { get; set; }
        public string SubCategoryName { get; set; }
        public string PermissionName { get; set; }
        public string PermissionDescription { get; set; }
        public bool EditableInd { get; set; }
        public string PermissionType { get; set; }
        public bool InheritFlag { get; set; }
        public bool IsPermitted { get; set; }
    }
}
