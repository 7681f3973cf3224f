/*
 * Carries a list of category-permission entries and a record total, derived from PaginationModel.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.PermissionCategory
{
    public class PermissionCategoryPermissionsModel : PaginationModel
    {
        public IList<PermissionCategoryPermissionModel> PermissionCategoryPermissions { get; set; }

        /// <summary>
        /// Set apart from the list, so it can differ from its count.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
