using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Utilities;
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
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class SharePointSitesController : BaseController
    {

        #region Private Variables

        private readonly SharePointSitesServiceClient _sharepointsiteService;

        #endregion

        #region Constructor

        public SharePointSitesController()
        {
            _sharepointsiteService = new SharePointSitesServiceClient();
        }

        #endregion

        #region Public Actions

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName)
        {
            ViewBag.OrganizationId = organizationId;
            ViewBag.Title = "SharePoint List";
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
            if (searchModel == null)
            {
                ViewBag.ListingMode = ListingModes.List;
                return PartialView("_SharepointSitesList", new List<SharePointSitesSearchModel>());
            }

            var result = _sharepointsiteService.GetSharePointSitesList(searchModel);
            ListSharePointSitesModel sharepointSites = new ListSharePointSitesModel();
            sharepointSites.Sites = result;
            if (sharepointSites.Sites.TotalItemCount > 0 && result.Any())
            {
                sharepointSites.ResultCount = result.TotalItemCount;
            }
            else
            {
                sharepointSites.ResultCount = sharepointSites.Sites.TotalItemCount;
            }

            ViewBag.isSearch = searchModel.isSearch;
            ViewBag.ListingMode = ListingModes.List;
            ViewBag.Title = "List";
            ViewBag.PageSize = ConfigUtility.PageSizeSPSites;
            return PartialView("_SharepointSitesList", sharepointSites);

        }

        [ValidateRights("Organizations-AddSharePointOrganization", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddSharePointSite(int organizationId = 0, bool isSharePointSiteGrid = false)
        {
            
            SharePointSiteModel spSiteModel = new SharePointSiteModel();
            if (organizationId > 0)
            {
                spSiteModel.OrganizationId = organizationId;
            }
            if (isSharePointSiteGrid)
            {
                spSiteModel.IsSharePointGrid = isSharePointSiteGrid;
            }
            return View("AddEditSharePointSite", spSiteModel);
        }

        [HttpPost]
        public ActionResult SaveSharePointSite(SharePointSiteModel inputModel)
        {
            SharePointSiteBO inputBo = inputModel.CreateFrom();
            SharePointSiteBO resultModel = _sharepointsiteService.SaveSharePointSite(inputBo);
            var siteId = resultModel.Id;
            if (resultModel.Id != null && siteId > 0)
            {
                resultModel.Id = null;
            }
            SharePointSiteModel resultModelFinal = new SharePointSiteModel().CreateFrom(resultModel);
            resultModelFinal.OrganizationId = inputModel.OrganizationId;
            resultModelFinal.IsSharePointGrid = inputModel.IsSharePointGrid;
            if (siteId < 0)
            {
                resultModelFinal.IsDuplicate = true;
                return View("AddEditSharePointSite", resultModelFinal);
            }
            else
            {
                MessageModel message = new MessageModel();
                message.SuccessMessage = "SharePoint site added successfully";
                message.MessageType = GenericMessages.success;
                TempData["SharePointAddedMsg"] = message;
                if (inputModel.IsSharePointGrid)
                {
                    return RedirectToAction("SubSiteIndex", "SharePointSites", new { siteId = siteId });
                }
                else
                {
                    return RedirectToAction("Index", Pages.Organization, new { id = inputModel.OrganizationId });
                }
            }
            
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult SubSiteIndex(int siteId)
        {
            var result = _sharepointsiteService.GetSharePointSite(siteId);
            ViewBag.siteId = siteId;
            ViewBag.siteName = result.Name;
            return View("List");
        }

        public PartialViewResult ListSharePointSubSites(SharePointSubSitesSearchModel searchModel)
        {
            if (searchModel == null)
            {
                ViewBag.ListingMode = ListingModes.List;
                return PartialView("_SharePointSubSitesList", new List<SharePointSubSitesSearchModel>());
            }

            var result = _sharepointsiteService.GetSharePointSubSitesList(searchModel);
            ListSharePointSubSitesModel sharepointSubSites = new ListSharePointSubSitesModel();
            sharepointSubSites.SubSites = result;
            if (sharepointSubSites.SubSites.TotalItemCount > 0 && result.Any())
            {
                sharepointSubSites.ResultCount = result.TotalItemCount;
            }
            else
            {
                sharepointSubSites.ResultCount = sharepointSubSites.SubSites.TotalItemCount;
            }
            ViewBag.isSearch = searchModel.isSearch;
            ViewBag.ListingMode = ListingModes.List;
            ViewBag.Title = "List";
            ViewBag.PageSize = ConfigUtility.PageSizeSPSites;
            return PartialView("_SharePointSubSitesList", sharepointSubSites);

        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddSharePointSubSite(int siteId)
        {
            SharePointSubSiteModel inputModel = new SharePointSubSiteModel();
            inputModel.SiteId = siteId;
            return View("AddEditSharePointSubSite", inputModel);
        }

        [HttpPost]
        public ActionResult SaveSharePointSubSite(SharePointSubSiteModel inputModel)
        {
            SharePointSubSiteBO inputBo = inputModel.CreateFrom();
            SharePointSubSiteBO resultModel = _sharepointsiteService.SaveSharePointSubSite(inputBo);
            var subSiteId = resultModel.Id;
            if (resultModel.Id != null && subSiteId > 0)
            {
                resultModel.Id = null;
            }
            SharePointSubSiteModel resultModelFinal = new SharePointSubSiteModel().CreateFrom(resultModel);
            resultModelFinal.SiteId = inputModel.SiteId;
            if (subSiteId < 0)
            {
                resultModelFinal.IsDuplicate = true;
                return View("AddEditSharePointSubSite", resultModelFinal);
            }
            else
            {
                MessageModel message = new MessageModel();
                message.SuccessMessage = "SharePoint sub-site added successfully";
                message.MessageType = GenericMessages.success;
                TempData["SharePointSubSiteAddedMsg"] = message;
                return RedirectToAction("SubSiteIndex", "SharePointSites",new { @siteId = inputModel.SiteId });
            }
        }

        public ActionResult DeleteSite(int spsiteId)
        {
            _sharepointsiteService.DeleteSharePointSite(spsiteId);
            return RedirectToAction("Index", new { organizationId = 0 });

        }
        public ActionResult DeleteSubSite(int spsiteId)
        {
            int siteId = _sharepointsiteService.DeleteSharePointSubSite(spsiteId);
            return RedirectToAction("SubSiteIndex", new { siteId = siteId });

        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult UsageInfo(int siteId)
        {
            SharePointUsageInfoModel uiModel = new SharePointUsageInfoModel();
            uiModel.SiteId = siteId;
            uiModel.SitesList = _sharepointsiteService.GetSharePointSubSiteUsageByDaysCount(new GetAllSubSitesUsageByDaysCountRequestModel() { SiteId = siteId, NoOfDays = ConfigUtility.UsageInNoOfDays }).ToList();
            if (uiModel.SitesList.Count > 0)
            {
                var firstSite = uiModel.SitesList[0];
                uiModel.Name = firstSite.Name;
                uiModel.CollectionUrl = firstSite.SiteCollectionUrl;
                uiModel.StatusText = firstSite.SpSiteStatus;
                uiModel.OrgName = firstSite.OrganizationName;
                uiModel.DepartmentName = firstSite.ComponentName;
                uiModel.Sharepoint_UsageUrl = firstSite.Sp_UsageUrl;
            }
            return View("SharePointUsageInfo", uiModel);
        }
        #endregion

    }
    
}
