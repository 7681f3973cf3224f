namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's menu items (MenuItemsController, prefix "panel-conf/menu-items";
    /// the panel's menu lies under "menu-items"). A {placeholder} is filled by the client's
    /// parameter of that name.
    /// </summary>
    public static class MenuItemsController
    {
        public const string GetAllMenuItems = "menu-items";
        public const string GetAllCustomMenus = "panel-conf/menu-items/custom";
        public const string AddCustomMenu = "panel-conf/menu-items/custom";
        public const string UpdateCustomMenuItem = "panel-conf/menu-items/custom/{menuItemId}";
        public const string GetCustomMenuDetails = "panel-conf/menu-items/custom/{menuItemId}";
        public const string DeleteCustomMenu = "panel-conf/menu-items/custom/{menuItemId}";
    }
}
