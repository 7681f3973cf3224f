using BRARENEX.Web.Models.PermissionCategory;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Both members return null, so the category list and the save status must be null-checked.
    /// </summary>
    public class PermissionCategoryServiceClient : ServiceClientBase
    {

        /// <summary>
        /// Gets all permisssion categories.
        /// </summary>
        /// <param name="searchModel">The search model.</param>
        public PermissionCategoriesModel GetAllPermisssionCategories(PermissionCategorySearchModel searchModel)
        {
            return null;
        }

        /// <summary>
        /// Null is returned for any input, so a saved restriction cannot be confirmed.
        /// </summary>
        public StatusModel SaveRestriction(PermissionCategoryModel permissions)
        {
            return null;
        }
    }
}
