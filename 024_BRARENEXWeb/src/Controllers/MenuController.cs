/*
 * Manages custom menu entries through the menu items service client and renders the language
 * picker. Index shows the manage page, whose list comes from ListCustomMenuItems. The GET form of
 * AddCustomMenuItem picks create or edit mode from the id, and its POST form saves the entry.
 * Successful saves and deletes invalidate the DataCacheProvider custom menu cache and then
 * redirect to Index. Failures leave an error on the form or in TempData. Redirect sends the
 * browser to an entry's stored URL.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.CacheProviders;
using BRARENEX.Web.Models.CustomMenu;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Common.Constants;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class MenuController : BaseController
    {
        private readonly MenuItemsServiceClient _menuItemsServiceClient;

        /// <summary>
        /// The captions of the custom menu pages, and the language the panel falls back to.
        /// </summary>
        private const string MenuItemHead = "menuitem-manager";
        private const string CultureString = "en";
        /// <summary>
        /// Hides the base Language member. Values are split on commas without trimming, and "en" is
        /// appended when absent, but only if the configuration entry exists. For example, "fr,de"
        /// yields fr, de, en; a blank value yields just en; and no entry yields an empty list.
        /// </summary>
        public new PartialViewResult Language()
        {
            // the languages the display settings offer (APP_LANGUAGES, codes separated by commas)
            var configItem = UserHelper.GetConfigDetailsForUser("APP_LANGUAGES").FirstOrDefault();
            var languages = new List<string>();
            if (configItem != null)
            {
                if (!string.IsNullOrWhiteSpace(configItem.ItemMetaData?.Value))
                {
                    languages = configItem.ItemMetaData.Value.Split(',').ToList();
                }
                if (!languages.Contains("en"))
                {
                    languages.Add("en");
                }
            }
            ViewBag.Languages = languages;
            // The session language is used if set; otherwise the picker marks "en" as selected.
            ViewBag.SelectedCulture = SessionObjects.Language ?? CultureString;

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
            // A null search model becomes an empty one, so the client always receives criteria.
            return PartialView("CustomMenu/_Partial/_ListCustomMenu", _menuItemsServiceClient.GetAllCustomMenuItems(menuItems ?? new CustomMenuSearchModel()));
        }

        [HttpGet]
        [ValidateRights("MenuItems-AddCustomMenu", PermissionActions.Logout)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddCustomMenuItem(int menuItemid = 0)
        {
            ViewBag.PageTitle = Localizer.T(MenuItemHead, "CreateMenuItem");
            ViewBag.Action = "Create";
            // Zero, the default when no id is given, means a new entry; any other id loads that
            // entry, with passwords masked, into the edit form.
            if (menuItemid != 0)
            {
                ViewBag.PageTitle = Localizer.T(MenuItemHead, "EditMenuItem");
                ViewBag.Action = "Edit";
                var menuItemDetails = UserHelper.MaskPasswords(_menuItemsServiceClient.GetCustomMenuItemDetail(menuItemid));
                return View("CustomMenu/Manage", menuItemDetails);
            }
            return View("CustomMenu/Manage", new CustomMenuModel());
        }

        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddCustomMenuItem(CustomMenuModel model)
        {
            bool errorOccured;
            ViewBag.PageTitle = Localizer.T(MenuItemHead, "CreateMenuItem");

            ViewBag.Action = "Create";
            // Mode and title are set before validation so that a re-rendered form keeps the right
            // caption when the save fails.
            if (model.MenuItemId != 0)
            {
                ViewBag.PageTitle = Localizer.T(MenuItemHead, "EditMenuItem");
                ViewBag.Action = "Edit";
            }
            if (ModelState.IsValid)
            {
                // a new entry is added, an existing one updated; the back end's refusal stays on the form
                var userMenuItemSaved = UserHelper.MaskPasswords(model.MenuItemId != 0
                    ? _menuItemsServiceClient.UpdateCustomMenuItem(model)
                    : _menuItemsServiceClient.AddCustomMenuItem(model));
                // A null result is handled separately below. A non-null result fails if it is not
                // successful or carries any error code, so IsSuccess true with ErrorCode set still
                // counts as an error.
                errorOccured = userMenuItemSaved != null && (!userMenuItemSaved.IsSuccess || !string.IsNullOrEmpty(userMenuItemSaved.ErrorCode));

                if (userMenuItemSaved == null || errorOccured)
                {
                    // Shows the back end's ErrorDesc when present, or else the localized
                    // ERROR_OCCURED text.
                    ModelState.AddModelError("ERROR", userMenuItemSaved == null || string.IsNullOrEmpty(userMenuItemSaved.ErrorDesc) ? Localizer.T(MenuItemHead, "ERROR_OCCURED") : userMenuItemSaved.ErrorDesc);
                }
                else if (!errorOccured)
                {
                    var dataCacheProvider = new DataCacheProvider();
                    dataCacheProvider.InvalidateCustomMenuItemCache(true);
                    // Redirecting after a successful post stops a browser refresh from
                    // resubmitting the form.
                    return new RedirectResult(Url.Action("Index", "Menu"));
                }
            }
            return View("CustomMenu/Manage", model);
        }

        public ActionResult DeleteCustomMenuItem(int menuItemId)
        {
            var deleted = _menuItemsServiceClient.DeleteCustomMenuItem(menuItemId);
            // Unlike the save path, a null response counts as a failure here. The message is kept
            // in TempData so it survives the redirect to Index.
            var errorOccured = deleted == null || !deleted.IsSuccess || !string.IsNullOrEmpty(deleted.ErrorCode);
            if (errorOccured)
                TempData["UserMessage"] = Localizer.T(MenuItemHead, "ERROR_OCCURED");
            else
            {
                var dataCacheProvider = new DataCacheProvider();
                dataCacheProvider.InvalidateCustomMenuItemCache(true);
            }
            return RedirectToAction("Index");
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetCustomMenuItemDetails(int menuItemId)
        {
            var userMenuItem = _menuItemsServiceClient.GetCustomMenuItemDetail(menuItemId);
            return View("CustomMenu/Manage", userMenuItem);
        }

        public ActionResult Redirect(int menuItemId)
        {
            var menuItem = _menuItemsServiceClient.GetCustomMenuItemDetail(menuItemId);
            string url = menuItem.Url;
            // The string argument binds to Controller.Redirect(string), not to this action, and
            // produces a 302 to the entry's URL.
            return Redirect(url);
        }
    }
}
