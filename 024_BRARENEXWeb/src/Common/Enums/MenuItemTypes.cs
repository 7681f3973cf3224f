/*
 * Menu item categories with explicit values, All being zero.
 */
namespace BRARENEX.Web.Common.Enums
{
    public enum MenuItemTypes
    {
        All = 0,

        SideMenu = 1,

        ConfigNavigation = 2,

        UserAcNavigation = 3
    }
}
