using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.PermissionCategory;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;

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
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PermissionCategoryController.GetAllPermisssionCategories);
            return HttpRequestHelper<PermissionCategoriesModel, PermissionCategorySearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The back end's status of the save (IsSuccess from its answer's status).
        /// </summary>
        public StatusModel SaveRestriction(PermissionCategoryModel permissions)
        {
            // The category's UserRoleId fills the role segment of the route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PermissionCategoryController.UpdatePermissions);
            return HttpRequestHelper<StatusModel, PermissionCategoryModel>.Instance.Urlsetting(url, permissions)
                                   .HttpMethod(HttpMethod.Put).Run();
        }
    }
}
