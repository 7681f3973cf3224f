namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The menus custom menu items are listed under.
    /// </summary>
    public enum MenuParents
    {
        /// <summary>
        /// The main (top) menu: the items marked IsMain.
        /// </summary>
        MainMenu,

        /// <summary>
        /// Under another item.
        /// </summary>
        SubMenu
    }
}
