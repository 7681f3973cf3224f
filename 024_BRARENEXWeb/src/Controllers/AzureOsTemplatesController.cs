/*
 * Serves the pages that list, create, edit and delete Azure OS templates, passing each request to
 * service clients and handing the results to views. Index shows every template through an empty
 * search model, and ListOsTemplates re-renders only the list partial for a filled-in search. The
 * add and edit forms get the same lookup data through ViewBag and both post to one AddOsTemplate
 * action. Saving and deleting both answer with the same status partial.
 */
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
    /// <summary>
    /// A read-only session lets these requests read session data without taking the exclusive
    /// session lock, so they can run alongside other requests from the same user, but they cannot
    /// store session values.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class AzureOsTemplatesController : BaseController
    {
        private readonly MicrosoftAzureServiceClient _microsoftAzureServiceClient;
        private readonly ProvidersServiceClient _providersServiceClient;

        /// <summary>
        /// Each controller instance builds its own pair of clients here rather than receiving them,
        /// and every action uses them.
        /// </summary>
        public AzureOsTemplatesController()
        {
            _microsoftAzureServiceClient = new MicrosoftAzureServiceClient();
            _providersServiceClient = new ProvidersServiceClient();
        }

        #region Actions

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            var osTemplatesList = _microsoftAzureServiceClient.GetAllAzureOsTemplates(new CloudOsTemplateSearchModel());
            return View(osTemplatesList);
        }

        public PartialViewResult ListOsTemplates(CloudOsTemplateSearchModel osTemplate)
        {
            return PartialView("_OsTemplatesListPartial", _microsoftAzureServiceClient.GetAllAzureOsTemplates(osTemplate));
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddOsTemplate()
        {
            var locations = _microsoftAzureServiceClient.GetAzureRegions();
            ViewBag.Locations = locations.Regions;
            ViewBag.OsPlatforms = new PlatformsServiceClient().GetPlatforms().Platforms;
            // Edit puts the stored template's ProviderId here, but a new template has none, so the
            // add form gets -1.
            ViewBag.CloudProviderId = -1;
            ViewBag.Providers = _providersServiceClient.GetProviders(null, false);
            ViewBag.CloudTypes = _providersServiceClient.GetProviderTypes();
            ViewBag.Servers = Servers();
            return View();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditOsTemplate(int osTemplateId)
        {
            var locations = _microsoftAzureServiceClient.GetAzureRegions();
            ViewBag.Locations = locations.Regions;
            // The template is loaded before the images because the image list is fetched for its
            // Location.
            var osTemplate = _microsoftAzureServiceClient.GetAzureOsTemplateDetails(osTemplateId);
            ViewBag.CloudProviderId = osTemplate.ProviderId;
            ViewBag.Providers = _providersServiceClient.GetProviders(null, false);
            ViewBag.CloudTypes = _providersServiceClient.GetProviderTypes();
            ViewBag.OsPlatforms = new PlatformsServiceClient().GetPlatforms().Platforms;
            ViewBag.Images = _microsoftAzureServiceClient.GetAllImagesExtendedData(osTemplate.Location);
            ViewBag.Servers = Servers();
            return View(osTemplate);
        }

        [HttpPost]
        public ActionResult AddOsTemplate(CloudOsTemplateModel osTemplateModel)
        {
            var statusResponse = new StatusResponse();
            // A positive CloudOsTemplateId marks an existing template and goes to update, while 0
            // or a negative id is inserted as new. For example, id 7 updates template 7.
            statusResponse.Status = osTemplateModel.CloudOsTemplateId > 0 ? _microsoftAzureServiceClient.UpdateAzureOsTemplate(osTemplateModel) : _microsoftAzureServiceClient.AddAzureOsTemplate(osTemplateModel);
            // The saved status carries the Index URL, but delete's status is sent without one.
            var statusUrl = Url.Action("Index");
            statusResponse.Url = statusUrl;
            return PartialView("StatusPartialView", statusResponse);
        }

        public ActionResult DeleteOsTemplate(int osTemplateId)
        {
            return PartialView("StatusPartialView",
                new StatusResponse {Status = _microsoftAzureServiceClient.DeleteAzureOsTemplate(osTemplateId)});
        }

        #endregion

        /// <summary>
        /// The servers holding the Office 365 role, whose Microsoft Azure account a template's machines are made in.
        /// </summary>
        private static SelectList Servers()
        {
            var servers = new ServersServiceClient().GetAllServers(new Models.Servers.ServersSearchModel { ServerRole = "O365" });
            // If the service returns null, or its Servers list is null, an empty list is used so
            // the dropdown has no options instead of throwing. ServerId becomes each option's
            // value and SystemNameWithIp its text.
            return new SelectList(servers?.Servers ?? new System.Collections.Generic.List<Models.Servers.ServerModel>(), "ServerId", "SystemNameWithIp");
        }
    }
}
