using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.SessionState;
using BRARENEX.Web.Attributes;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Resources;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.CommonModels;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.SharePoint.Column;

namespace BRARENEX.Web.Controllers
{
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class Office365SharePointSitesController : BaseController
    {
        private readonly Office365SharePointSitesServiceClient _office365SharePointSitesServiceClient;

        public Office365SharePointSitesController()
        {
            _office365SharePointSitesServiceClient = new Office365SharePointSitesServiceClient();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName)
        {
            return View(new SharePointSitesSearchModel
            {
                Index = GetGridPropertyModel(null),
                OrganizationName = organizationName,
                OrganizationId = organizationId
            });
        }


        public PartialViewResult ListOffice365SharePointSites(SharePointSitesSearchModel searchModel)
        {
            return PartialView(searchModel);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddOffice365SharePointSite(int organizationId = 0)
        {
            return View(new Office365SharePointSiteModel { OrganizationId = organizationId == 0 ? null : (int?)organizationId });
        }

        [HttpPost]
        public ActionResult SaveSharePointSite(Office365SharePointSiteModel inputModel)
        {
            if (!ModelState.IsValid)
            {
                return View(inputModel);
            }

            inputModel = ReplaceHtmlEncode(inputModel, nameof(inputModel.Title), nameof(inputModel.Description));

            var saveResult = _office365SharePointSitesServiceClient.SaveSharePointSite(inputModel);

            return HandleWebServiceResponse(saveResult, onSuccess: model => RedirectToAction(
                "Index", new
                {
                    organizationId = inputModel.OrganizationId,
                    organizationName = inputModel.OrganizationName
                }));
        }

        public JsonResult GetOffice365SharePointLocales()
        {
            var result =
                _office365SharePointSitesServiceClient.GetOffice365SharePointLocales();
            if (result.Type == ResultType.Fail)
            {
                ModelState.AddModelError("", result.Message);
                return Json(ModelState);
            }

            return Json(result.Model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetSharePointWebTemplates(SharePointGetWebTemplateModel templateModel)
        {
            if (!ModelState.IsValid)
            {
                return Json(ModelState);
            }
            templateModel = ReplaceHtmlEncode(templateModel, nameof(templateModel.LCId));
            var result = _office365SharePointSitesServiceClient.GetSharePointWebTemplates(templateModel);
            if (result.Type == ResultType.Fail)
            {
                this.SetResultStatus(result);
                return Json(ModelState);
            }
            return Json(result.Model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetOffice365SharePointTimeZones()
        {
            var result = _office365SharePointSitesServiceClient.GetOffice365SharePointTimeZones();
            if (result.Type == ResultType.Fail)
            {
                ModelState.AddModelError("", result.Message);
                return Json(ModelState);
            }

            return Json(result.Model, JsonRequestBehavior.AllowGet);
        }

        public ActionResult DeleteOffice365SharePointSite(int spsiteId)
        {
            var result = _office365SharePointSitesServiceClient.DeleteOffice365SharePointSite(spsiteId);
            return this.Dialog(result, "SharePointSitesGrid", reload: true);
        }
    }
}
