/*
 * Builds the home dashboard and the shared head and side-menu partials. Index fills a pagination
 * model with the widget service's list, using an empty WidgetsModel when the call returns null. It
 * also puts main-menu items from the data cache provider into ViewBag and asks for widgets sorted
 * by WidgetOrder, descending. SideMenu and Head each read one per-user configuration entry and use
 * its first value as their title, with a fallback when none is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.CacheProviders;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.CustomMenu;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Widget;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class HomeController : BaseController
    {
        [LayoutInjecter(Layouts.Home)]
        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "None")]
        public ActionResult Index()
        {
            var viewModel = new PaginationModel<WidgetsModel>();
            // the signed-in user's dashboard widgets, as the back end lists them for the user's role
            viewModel.Parameters = new WidgetServiceClient().GetAllWidgets() ?? new WidgetsModel();
            var dataCacheProvider = new DataCacheProvider();
            var items = dataCacheProvider.GetCustomMenuItemsByLessHitCount(new CustomMenusModel{MenuParent = MenuParents.MainMenu});
            ViewBag.TopMenuItems = items;
            viewModel.SortBy = "WidgetOrder";
            viewModel.SortOrder = "DESC";

            return View(viewModel);
        }
        public PartialViewResult SideMenu()
        {
            IList<ConfigurationItemModel> lstConfigurations = UserHelper.GetConfigDetailsForUser("LEFT_SIDE_MENU_TITLE");
            ViewBag.MenuTitle = lstConfigurations.Any() ? lstConfigurations.FirstOrDefault().ItemMetaData.Value : DefaultValueConstants.LeftSiteMenuTitle;
            return PartialView("Partial/_SideMenu");
        }
        public PartialViewResult Head()
        {
            IList<ConfigurationItemModel> lstConfigurations = UserHelper.GetConfigDetailsForUser("LEFT_TOP_MENU_TITLE");
            // Unlike SideMenu, which falls back to a constant, Head falls back to the COMPANY_NAME
            // application setting.
            ViewBag.SiteTitle = lstConfigurations.Any() ? lstConfigurations.FirstOrDefault().ItemMetaData.Value : UserHelper.GetApplicationSetting("COMPANY_NAME");
            return PartialView("_Head");

        }
        public ActionResult QuotaGraph(string resources)
        {
            return PartialView("Partial/_QuotaGraph");
        }
    }
}
