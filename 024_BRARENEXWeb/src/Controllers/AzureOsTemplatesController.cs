#region

using System;
using System.Runtime.CompilerServices;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.CloudVirtualization;

#endregion

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class AzureOsTemplatesController : BaseController
    {
        private readonly MicrosoftAzureServiceClient _microsoftAzureServiceClient;
        private readonly ProvidersServiceClient _providersServiceClient;

        public AzureOsTemplatesController()
        {
            _microsoftAzureServiceClient = new MicrosoftAzureServiceClient();
            _providersServiceClient = new ProvidersServiceClient();
        }

        #region Actions

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            var osTemplatesList = _providersServiceClient.GetOsTemplatesList();
            return View(osTemplatesList);
        }

        public PartialViewResult ListOsTemplates(CloudOsTemplateSearchModel osTemplate)
        {
            return PartialView("_OsTemplatesListPartial", _providersServiceClient.GetOsTemplatesList(osTemplate.Name));
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddOsTemplate()
        {
            var locations = _microsoftAzureServiceClient.GetLocations();
            ViewBag.Locations = locations.Data;
            ViewBag.OsPlatforms = _providersServiceClient.GetOsPlatforms().Data;
            ViewBag.CloudProviderId = -1;
            ViewBag.Providers = _providersServiceClient.GetCloudProvidersList().Data;
            ViewBag.CloudTypes = _providersServiceClient.GetCloudTypes().Data;
            return View();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditOsTemplate(int osTemplateId)
        {
            var locations = _microsoftAzureServiceClient.GetLocations();
            ViewBag.Locations = locations.Data;
            var osTemplate = _providersServiceClient.GetOsTemplate(osTemplateId).Data;
            ViewBag.CloudProviderId = osTemplate.CloudProviderId;
            ViewBag.Providers = _providersServiceClient.GetCloudProvidersList().Data;
            ViewBag.CloudTypes = _providersServiceClient.GetCloudTypes().Data;
            ViewBag.OsPlatforms = _providersServiceClient.GetOsPlatforms().Data;
            ViewBag.Images = _microsoftAzureServiceClient.GetAllImagesExtendedData(osTemplate.Location);
            return View();
        }

        [HttpPost]
        public ActionResult AddOsTemplate(CloudOsTemplateModel osTemplateModel)
        {
            var statusResponse = new StatusResponse();
            statusResponse.Status = _providersServiceClient.SaveOsTemplate(osTemplateModel).Status;
            var statusUrl = Url.Action("Index");
            statusResponse.Url = statusUrl;
            return PartialView("StatusPartialView", statusResponse);
        }

        public ActionResult DeleteOsTemplate(int osTemplateId)
        {
            return PartialView("StatusPartialView",
                new StatusResponse {Status = _providersServiceClient.DeleteOsTemplate(osTemplateId).Status});
        }

        #endregion

    }
}
