#pragma warning disable 1591

namespace BRARENEX.Web.Common.ServiceClients
{
    using BRARENEX.Common.Configurations;
    using BRARENEX.Common.Helpers;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Web.Models.CustomMenu;
    using BRARENEX.Web.Models.User;
    using BRARENEX.Web.Resources.Controllers;
    using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

    /// <summary>
    /// Thin wrapper over the back-end MenuItems API: the panel's menu and the custom menu items;
    /// each call returns the back end's answer.
    /// </summary>
    public class MenuItemsServiceClient : ServiceClientBase
    {
        public MenuItemsModel GetMenuItems(MenuItemSearchModel menuItem)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MenuItemsController.GetAllMenuItems);
            return HttpRequestHelper<MenuItemsModel, MenuItemSearchModel>.Instance.Urlsetting(url, menuItem)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public MenuItemsModel GetAllMenuItems(MenuItemSearchModel menuDetail)
        {
            return GetMenuItems(menuDetail);
        }

        #region Custom Menu Items

        public CustomMenusModel GetAllCustomMenuItems(CustomMenuSearchModel menuDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MenuItemsController.GetAllCustomMenus);
            return HttpRequestHelper<CustomMenusModel, CustomMenuSearchModel>.Instance.Urlsetting(url, menuDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Returns the model the API sends back rather than a status, so callers can read values
        /// the server filled in on the added item. An add, update or delete reads its outcome from
        /// the answer's status.
        /// </summary>
        public CustomMenuModel AddCustomMenuItem(CustomMenuModel menuItem)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MenuItemsController.AddCustomMenu);
            return SendStatus<CustomMenuModel>(System.Net.Http.HttpMethod.Post, url, menuItem);
        }

        public Models.Shared.StatusModel UpdateCustomMenuItem(CustomMenuModel menuItemDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MenuItemsController.UpdateCustomMenuItem);
            url.AddParameter("menuItemId", menuItemDetail.MenuItemId);
            return SendStatus<Models.Shared.StatusModel>(System.Net.Http.HttpMethod.Put, url, menuItemDetail);
        }

        public Models.Shared.StatusModel DeleteCustomMenuItem(int menuItemId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MenuItemsController.DeleteCustomMenu);
            url.AddParameter("menuItemId", menuItemId);
            return SendStatus<Models.Shared.StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        public CustomMenuModel GetCustomMenuItemDetail(int menuItemId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, MenuItemsController.GetCustomMenuDetails);
            url.AddParameter("menuItemId", menuItemId);
            return HttpRequestHelper<CustomMenuModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        #endregion
    }
}

#pragma warning restore 1591
