/*
 * MVC controller for listing, adding and deleting SharePoint sites and their sub-sites for an
 * organization, plus a site usage page; every data call goes through one service client field.
 * Index and SubSiteIndex render a shared "List" shell from ViewBag values, and the ListSharePoint*
 * partial actions fill its grid. The Save actions post to the service and re-show the form with
 * the service's error on failure. On success they store a TempData message and redirect. Null
 * service results become empty models or a zero id, so views never receive null.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Common.Constants;
namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// A read-only session does not take the exclusive per-session lock, so requests from the same
    /// user here are not serialized against each other.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class SharePointSitesController : BaseController
    {

        #region Private Variables

        private readonly SharePointSitesServiceClient _sharepointsiteService;

        #endregion

        #region Constructor

        public SharePointSitesController()
        {
            // MVC builds a controller per request, so each request gets its own client instance.
            _sharepointsiteService = new SharePointSitesServiceClient();
        }

        #endregion

        #region Public Actions

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName)
        {
            ViewBag.OrganizationId = organizationId;
            ViewBag.Title = "SharePoint List";
            // With no name, e.g. Index(5, ""), Name becomes "SharePoint List" and Title becomes
            // "Department SharePoint List"; otherwise Title stays "SharePoint List" and Name is
            // the given organization name.
            if (string.IsNullOrEmpty(organizationName))
            {
                organizationName = "SharePoint List";
                ViewBag.Title = "Department SharePoint List";
            }
            ViewBag.Name = organizationName;
            return View("List");
        }

        public PartialViewResult ListSharePointSites(SharePointSitesSearchModel searchModel)
        {
            // A null search model is swapped for a default one, and a null result for an empty
            // SPSites list, so the partial view can enumerate without null checks.
            var sharepointSites = _sharepointsiteService.GetAllSites(searchModel ?? new SharePointSitesSearchModel());
            return PartialView("_SharepointSitesList", sharepointSites ?? new SharePointSitesModel { SPSites = new List<SharePointSiteModel>() });
        }

        [ValidateRights("Organizations-AddSharePointOrganization", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddSharePointSite(int organizationId = 0, bool isSharePointSiteGrid = false)
        {
            
            SharePointSiteModel spSiteModel = new SharePointSiteModel();
            // Zero or negative ids are not copied, so the model keeps its default organization.
            if (organizationId > 0)
            {
                spSiteModel.OrganizationId = organizationId;
            }
            if (isSharePointSiteGrid)
            {
                spSiteModel.IsSharePointSiteGrid = isSharePointSiteGrid;
            }
            return View("AddEditSharePointSite", spSiteModel);
        }

        [HttpPost]
        public ActionResult SaveSharePointSite(SharePointSiteModel inputModel)
        {
            var resultModel = _sharepointsiteService.AddSite(inputModel);
            if (resultModel == null || !resultModel.IsSuccess)
            {
                // The back end's refusal (a missing field, an address in use, the plan's quota) is shown on the form.
                ModelState.AddModelError(string.Empty, resultModel?.ErrorDesc ?? resultModel?.ErrorCode ?? "The SharePoint site was not added.");
                return View("AddEditSharePointSite", inputModel);
            }
            TempData["SharePointAddedMsg"] = "SharePoint site added successfully";
            // Only a grid-originated add with a positive new id goes to that site's sub-site list;
            // an SPSiteId of 0 falls back to the organization's site list.
            if (inputModel.IsSharePointSiteGrid && resultModel.SPSiteId > 0)
            {
                return RedirectToAction("SubSiteIndex", "SharePointSites", new { siteId = resultModel.SPSiteId });
            }
            return RedirectToAction("Index", "SharePointSites", new { organizationId = inputModel.OrganizationId });
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult SubSiteIndex(int siteId)
        {
            // A null detail leaves the name and title null and sends OrganizationId 0 to the view.
            var result = _sharepointsiteService.GetSiteDetail(siteId);
            ViewBag.siteId = siteId;
            ViewBag.siteName = result?.SiteTitle;
            ViewBag.OrganizationId = result?.OrganizationId ?? 0;
            ViewBag.Title = result?.SiteUrl;
            return View("List");
        }

        public PartialViewResult ListSharePointSubSites(SharePointSubSitesSearchModel searchModel)
        {
            // A missing model or SiteId of 0 skips the service call entirely and yields an empty
            // grid.
            var sharepointSubSites = searchModel == null || searchModel.SiteId == 0 ? null : _sharepointsiteService.GetAllSubSites(searchModel);
            return PartialView("_SharePointSubSitesList", sharepointSubSites ?? new SharePointSubSitesModel { SPSites = new List<SharePointSubSiteModel>() });
        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddSharePointSubSite(int siteId)
        {
            // The new sub-site inherits organization and server role from its parent; an unknown
            // parent gives 0 for both.
            var site = _sharepointsiteService.GetSiteDetail(siteId);
            SharePointSubSiteModel inputModel = new SharePointSubSiteModel();
            inputModel.ParentSiteId = siteId;
            inputModel.OrganizationId = site?.OrganizationId ?? 0;
            inputModel.ServerRoleId = site?.ServerRoleId ?? 0;
            return View("AddEditSharePointSubSite", inputModel);
        }

        [HttpPost]
        public ActionResult SaveSharePointSubSite(SharePointSubSiteModel inputModel)
        {
            var resultModel = _sharepointsiteService.AddSharePointSubSite(inputModel);
            if (resultModel == null || !resultModel.IsSuccess)
            {
                // The message prefers ErrorDesc, then ErrorCode, then the fixed text when the
                // service returned nothing.
                ModelState.AddModelError(string.Empty, resultModel?.ErrorDesc ?? resultModel?.ErrorCode ?? "The SharePoint sub-site was not added.");
                return View("AddEditSharePointSubSite", inputModel);
            }
            TempData["SharePointSubSiteAddedMsg"] = "SharePoint sub-site added successfully";
            return RedirectToAction("SubSiteIndex", "SharePointSites", new { @siteId = inputModel.ParentSiteId });
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("Organizations-AddSharePointOrganization", PermissionActions.Alert)]
        public ActionResult DeleteSite(int spsiteId)
        {
            // The site is read before the delete call so its organization id is still known for
            // the redirect; if it is not found, the redirect uses organizationId 0.
            var site = _sharepointsiteService.GetSiteDetail(spsiteId);
            _sharepointsiteService.DeleteSite(spsiteId);
            return RedirectToAction("Index", new { organizationId = site?.OrganizationId ?? 0 });
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("Organizations-AddSharePointOrganization", PermissionActions.Alert)]
        public ActionResult DeleteSubSite(int spsiteId)
        {
            // The parent id is captured before the delete call so the redirect returns to the
            // parent's sub-site list, or siteId 0 if the lookup returned null.
            var subSite = _sharepointsiteService.GetSubSiteDetail(spsiteId);
            _sharepointsiteService.DeleteSite(spsiteId);
            return RedirectToAction("SubSiteIndex", new { siteId = subSite?.ParentSiteId ?? 0 });
        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult UsageInfo(int siteId)
        {
            // Missing stats give an empty model, and SPSiteId is set from the route value so the
            // page still knows which site it shows.
            SharePointUsageInfoModel uiModel = _sharepointsiteService.GetSiteStats(siteId) ?? new SharePointUsageInfoModel();
            var site = _sharepointsiteService.GetSiteDetail(siteId);
            uiModel.SPSiteId = siteId;
            uiModel.SiteName = site?.SiteTitle;
            return View("SharePointUsageInfo", uiModel);
        }
        #endregion

    }
    
}
