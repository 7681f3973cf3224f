/*
 * Describes one permission category: ids linking it to a user role, an owner and a parent, its two
 * names, two state flags and the permissions it holds.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.PermissionCategory
{
    public class PermissionCategoryModel : TemplateModel
    {
        public int CategoryId { get; set; }
        public int UserRoleId { get; set; }
        public int OwnerId { get; set; }
        public int ParentId { get; set; }
        public string CategoryName { get; set; }
        public string SystemName { get; set; }
        public bool IsModified { get; set; }
        public bool IsProcessed { get; set; }

        /// <summary>
        /// Can be null, since no default list is assigned here.
        /// </summary>
        public IList<PermissionCategoryPermissionModel> CategoryPermissions { get; set; }
    }
}
