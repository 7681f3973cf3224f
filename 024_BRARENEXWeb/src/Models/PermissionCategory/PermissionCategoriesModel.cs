/*
 * Carries a list of permission categories in a type derived from PaginationModel.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.PermissionCategory
{
    public class PermissionCategoriesModel : PaginationModel
    {
        public IList<PermissionCategoryModel> PermissionCategories { get; set; }

        /// <summary>
        /// Set apart from the list, so it can differ from the list's count.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
