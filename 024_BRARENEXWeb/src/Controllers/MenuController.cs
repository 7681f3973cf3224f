using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.CacheProviders;
using BRARENEX.Web.Models.CustomMenu;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Extensions;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.StateProviders;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Common.Constants;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class MenuController : BaseController
    {
        private readonly MenuItemsServiceClient _menuItemsServiceClient;
        public new PartialViewResult Language()
        {
            ConfigItemModel configItem =
                _menuItemsServiceClient.EndpointName.GetConfigDetails(new NullableValue<bool>(), "APP_LANGUAGES");
            var languages = new List<string>();
            if (configItem.ConfigItemTypeId == 3)
            {
                if (!string.IsNullOrWhiteSpace(configItem.ConfigValue))
                {
                    languages = configItem.ConfigValue.Split(',').ToList();
                }
                if (!languages.Contains("en"))
                {
                    languages.Add("en");
                }
            }
            ViewBag.Languages = languages;
            ViewBag.SelectedCulture = CultureManager.GetCurrentCulture() ??
                                      Translations.CultureString;

            return PartialView("_Language");
        }

        public MenuController()
        {
            _menuItemsServiceClient = new MenuItemsServiceClient();
        }

        [HttpGet]
        [ValidateRights("MenuItems-AddCustomMenu", PermissionActions.Logout)]
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View("CustomMenu/Manage");
        }

        public PartialViewResult ListCustomMenuItems(CustomMenuSearchModel menuItems)
        {
            ViewBag.Action = "Edit";
            return PartialView("CustomMenu/_Partial/_ListCustomMenu");
        }

        [HttpGet]
        [ValidateRights("MenuItems-AddCustomMenu", PermissionActions.Logout)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddCustomMenuItem(int menuItemid = 0)
        {
            ViewBag.PageTitle = string.Format(Translations.Create__0_, Translations.Menu_Item);
            ViewBag.Action = "Create";
            if (menuItemid != 0)
            {
                ViewBag.PageTitle = string.Format(Translations.Edit__0_, Translations.Menu_Item);
                ViewBag.Action = "Edit";
                var menuItemDetails = UserHelper.MaskPasswords(_menuItemsServiceClient.EndpointName.GetMenuItem(menuItemid));
                return View("CustomMenu/Manage", menuItemDetails);
            }
            return View("CustomMenu/Manage");
        }

        public ActionResult AddCustomMenuItem(CustomMenuModel model)
        {
            bool errorOccured;
            ViewBag.PageTitle = string.Format(Translations.Create__0_, Translations.Menu_Item);

            ViewBag.Action = "Create";
            if (model.MenuItemId != 0)
            {
                ViewBag.PageTitle = string.Format(Translations.Edit__0_, Translations.Menu_Item);
                ViewBag.Action = "Edit";
            }
            model.DisplayOrder = model.DisplayOrder * 10;
            model.Names.RemoveAll(x => string.IsNullOrEmpty(x.MenuItemName));
            if (model.IsValid)
            {
                var userMenuItemSaved = UserHelper.MaskPasswords(_menuItemsServiceClient.EndpointName.SaveMenuItem(model, UserHelper.GetUserId, UserHelper.GetClientIp, out errorOccured));

                if (userMenuItemSaved == null)
                {
                    ModelState.AddModelError("ERROR", Translations.ERROR_OCCURED);
                }
                else if (!errorOccured)
                {
                    var dataCacheProvider = new DataCacheProvider();
                    dataCacheProvider.InvalidateCustomMenuItemCache(true);
                    return new RedirectResult(Url.Action("Index", CoreConstants.METHOD_MENU));
                }
            }
            return View("CustomMenu/Manage", model);
        }

        public ActionResult DeleteCustomMenuItem(int menuItemId)
        {
            var errorOccured = _menuItemsServiceClient.EndpointName.DeleteMenuItem(menuItemId);
            if (errorOccured)
                TempData["UserMessage"] = Translations.ERROR_OCCURED;
            else
            {
                var dataCacheProvider = new DataCacheProvider();
                dataCacheProvider.InvalidateCustomMenuItemCache(true);
            }
            return RedirectToAction(CoreConstants.METHOD_LIST_PLANS);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetCustomMenuItemDetails(int menuItemId)
        {
            var userMenuItem = _menuItemsServiceClient.EndpointName.GetMenuItem(menuItemId);
            return View("CustomMenu/Manage", userMenuItem.Names.Where(x => x.CultureCode.Equals(Translations.CultureString)).FirstOrDefault());
        }

        public ActionResult Redirect(int menuItemId)
        {
            var menuItem = _menuItemsServiceClient.EndpointName.GetMenuItem(menuItemId);
            string url = menuItem.CustomMenuUrl;
            return Redirect(url);
        }
    }
}
