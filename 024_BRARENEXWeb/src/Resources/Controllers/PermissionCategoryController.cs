namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's permission categories (PermissionCategoryController, prefix
    /// "permission-category"). A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class PermissionCategoryController
    {
        public const string GetAllPermisssionCategories = "permission-category";
        public const string UpdatePermissions = "permission-category/{userRoleId}";
    }
}
