#pragma warning disable 1591

namespace BRARENEX.Web.Common.ServiceClients
{
    using BRARENEX.Web.Models.CustomMenu;
    using BRARENEX.Web.Models.User;

    /// <summary>
    /// Thin wrapper over the back-end MenuItems API. Each method builds the route from BaseUri and
    /// forwards the call, so route names must match the API controller actions exactly.
    /// </summary>
    public class MenuItemsServiceClient : ServiceClientBase
    {
        public MenuItemsModel GetMenuItems(MenuItemSearchModel menuItem)
        {
            var _url = BaseUri + "api/MenuItems/GetMenuItems";
            // The search model goes in the POST body, not the query string, so adding filter
            // fields needs no change to the URL.
            return Post<MenuItemSearchModel, MenuItemsModel>(_url, menuItem);
        }

        public MenuItemsModel GetAllMenuItems(MenuItemSearchModel menuDetail)
        {
            var _url = BaseUri + "api/MenuItems/GetAllMenuItems";
            return Post<MenuItemSearchModel, MenuItemsModel>(_url, menuDetail);
        }

        #region Custom Menu Items

        public CustomMenusModel GetAllCustomMenuItems(CustomMenuSearchModel menuDetail)
        {
            var _url = BaseUri + "api/MenuItems/GetAllCustomMenuItems";
            return Post<CustomMenuSearchModel, CustomMenusModel>(_url, menuDetail);
        }

        /// <summary>
        /// Returns the model the API sends back rather than a status, so callers can read values
        /// the server filled in on the added item.
        /// </summary>
        public CustomMenuModel AddCustomMenuItem(CustomMenuModel menuItem)
        {
            var _url = BaseUri + "panel-conf/menu-items/custom";
            return Post<CustomMenuModel, CustomMenuModel>(_url, menuItem);
        }

        public Models.Shared.StatusModel UpdateCustomMenuItem(CustomMenuModel menuItemDetail)
        {
            var _url = BaseUri + "api/MenuItems/UpdateCustomMenuItem";
            return Post<CustomMenuModel, Models.Shared.StatusModel>(_url, menuItemDetail);
        }

        /// <summary>
        /// Deletion goes through a GET with the id in the query string. Any request to this URL,
        /// including a repeated or prefetched one, asks the API to delete the item.
        /// </summary>
        public Models.Shared.StatusModel DeleteCustomMenuItem(int menuItemId)
        {
            var _url = BaseUri + "api/MenuItems/DeleteCustomMenuItem?menuItemId=" + menuItemId;
            return Get<Models.Shared.StatusModel>(_url);
        }

        public CustomMenuModel GetCustomMenuItemDetail(int menuItemId)
        {
            var _url = BaseUri + "api/MenuItems/GetCustomMenuItemDetail?menuItemId=" + menuItemId;
            return Get<CustomMenuModel>(_url);
        }

        #endregion
    }
}

#pragma warning restore 1591
