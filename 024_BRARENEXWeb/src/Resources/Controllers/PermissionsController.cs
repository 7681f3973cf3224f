namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's rights checks (PermissionsController, prefix "permissions"). A
    /// {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class PermissionsController
    {
        public const string CheckPermissions = "permissions/{permissions}";
    }
}
