/*
 * Serves the pages and JSON endpoints for listing, adding and deleting SharePoint sites of an
 * Office 365 organization, passing each request to one of three service clients that every
 * controller instance creates for itself. Index renders an empty search model carrying the
 * organization id, and ListOffice365SharePointSites fills it through GetAllSites. The add form
 * posts to SaveSharePointSite, which either shows the form again with a model error or redirects
 * back to Index. The lookup actions return locales, web templates or time zones as JSON, or the
 * ModelState errors when a call returns null or an error code.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.SessionState;
using BRARENEX.Web.Attributes;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.SharePoint;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state lets requests from one session run concurrently, so these actions
    /// must not write to Session.
    /// </summary>
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class Office365SharePointSitesController : BaseController
    {
        private readonly Office365SharePointSitesServiceClient _office365SharePointSitesServiceClient;
        private readonly Office365OrganizationsServiceClient _office365OrganizationsServiceClient;
        private readonly SettingsServiceClient _settingsServiceClient;

        public Office365SharePointSitesController()
        {
            _office365SharePointSitesServiceClient = new Office365SharePointSitesServiceClient();
            _office365OrganizationsServiceClient = new Office365OrganizationsServiceClient();
            _settingsServiceClient = new SettingsServiceClient();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName)
        {
            ViewBag.OrganizationName = organizationName;
            return View(new SharePointSitesSearchModel
            {
                OrganizationId = organizationId
            });
        }


        public PartialViewResult ListOffice365SharePointSites(SharePointSitesSearchModel searchModel)
        {
            return PartialView(_office365SharePointSitesServiceClient.GetAllSites(searchModel));
        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddOffice365SharePointSite(int organizationId = 0)
        {
            // When the query gives no organization id, the form starts with 0.
            return View(new Office365SharePointSiteModel { OrganizationId = organizationId });
        }

        [HttpPost]
        public ActionResult SaveSharePointSite(Office365SharePointSiteModel inputModel)
        {
            if (!ModelState.IsValid)
            {
                // View(model) resolves by action name, so this renders the SaveSharePointSite view
                // rather than the add view.
                return View(inputModel);
            }

            var saveResult = _office365SharePointSitesServiceClient.AddOffice365SharePointSite(inputModel);

            // A call counts as failed when its result is null or has any non-empty ErrorCode;
            // ErrorDesc is shown, falling back to fixed text.
            if (saveResult == null || !string.IsNullOrEmpty(saveResult.ErrorCode))
            {
                ModelState.AddModelError("", saveResult?.ErrorDesc ?? "The site could not be saved.");
                return View(inputModel);
            }
            // organizationName is not on the model, so it is read from the raw request to keep the
            // display name on the Index page.
            return RedirectToAction(
                "Index", new
                {
                    organizationId = inputModel.OrganizationId,
                    organizationName = Request["organizationName"]
                });
        }

        public JsonResult GetOffice365SharePointLocales()
        {
            var result =
                _settingsServiceClient.GetOffice365Locales();
            if (result == null || !string.IsNullOrEmpty(result.ErrorCode))
            {
                ModelState.AddModelError("", result?.ErrorDesc ?? "The locales could not be read.");
                return Json(ModelState);
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetSharePointWebTemplates(SharePointGetWebTemplateModel templateModel)
        {
            if (!ModelState.IsValid)
            {
                return Json(ModelState);
            }
            var result = _office365OrganizationsServiceClient.GetSharePointWebTemplates(templateModel);
            if (result == null || !string.IsNullOrEmpty(result.ErrorCode))
            {
                ModelState.AddModelError("", result?.ErrorDesc ?? "The web templates could not be read.");
                return Json(ModelState);
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetOffice365SharePointTimeZones()
        {
            var result = _settingsServiceClient.GetOffice365TimeZones();
            if (result == null || !string.IsNullOrEmpty(result.ErrorCode))
            {
                ModelState.AddModelError("", result?.ErrorDesc ?? "The time zones could not be read.");
                return Json(ModelState);
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteOffice365SharePointSite(int spsiteId)
        {
            var result = _office365SharePointSitesServiceClient.DeleteOffice365SharePointSite(spsiteId);
            // Success needs a non-null result with IsSuccess set; either way the dialog closes and
            // the page refreshes.
            return JsStatusMessage(result != null && result.IsSuccess, result?.ErrorDesc, closeDialog: true, refresh: true);
        }
    }
}
