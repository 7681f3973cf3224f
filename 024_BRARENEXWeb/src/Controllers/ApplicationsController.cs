/*
 * An MVC controller that serves pages and JSON endpoints for hosted application settings: site
 * builder configuration, spam filtering configuration, per-domain spam filtering, and an admin
 * page. Page actions load a model from ApplicationsServiceClient, scoped by UserContext.UserId,
 * and render it in the layout set by LayoutInjecter. Save, enable and disable actions pass the
 * request data to the same client and return its result as JSON.
 */
namespace BRARENEX.Web.Controllers
{
    using BRARENEX.Web.Attributes.ActionFilter;
    using BRARENEX.Web.Common.Enums;
    using BRARENEX.Web.Common.ServiceClients;
    using BRARENEX.Web.Models.Applications;
    using BRARENEX.Web.Models.Servers;
    using System.Web.Mvc;

    public class ApplicationsController : BaseController
    {
        readonly ApplicationsServiceClient _applicationsService;
        readonly ServersServiceClient _serverService;

        /// <summary>
        /// Each controller instance creates its own service clients, and every call passes the
        /// current user's id (UserContext.UserId) where the back end asks for it.
        /// </summary>
        public ApplicationsController()
        {
            _applicationsService = new ApplicationsServiceClient();
            _serverService = new ServersServiceClient();
        }

        #region Actions

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SiteproConf()
        {
            // SiteproConf and Sitepro load the same details. Only the view differs, since each
            // renders the view named after its action.
            return View(_applicationsService.GetSiteproDetails(UserContext.UserId));
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult Sitepro()
        {
            return View(_applicationsService.GetSiteproDetails(UserContext.UserId));
        }

        [HttpPut]
        public ActionResult SaveSiteproConfs(SiteproModel sitepro)
        {
            // HttpPut limits this action to PUT requests. The service result, whatever it holds,
            // is returned unchanged as JSON.
            return Json(_applicationsService.SaveSiteproConf(sitepro), JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SpamExpertsConf()
        {
            return View(_applicationsService.GetSpamExpertsDetails(UserContext.UserId));
        }

        [HttpPut]
        public ActionResult SaveSpamExpertsConf(SpamExpertsConfigModel spamEperts)
        {
            return Json(_applicationsService.SaveSpamExpertsConf(spamEperts), JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult SpamExpertsDomainsIndex()
        {
            // A new DomainsServiceClient is created per call rather than kept as a field, and
            // supplies the current user's domains for the page.
            var model = new SpamExpertsIndexModel { DomainList = new DomainsServiceClient().GetForIndexPage(UserContext.UserId) };
            return View(model);
        }

        public PartialViewResult ListSpamExpertDomains(SpamExpertsDomainsSearchModel spamExpertDomain)
        {
            // The search model is forwarded as is. Unlike the page actions, no user id is added
            // here.
            var spamExperts = _applicationsService.GetAllSpamExpertsDomains(spamExpertDomain);

            return PartialView("_ListSpamExpertsDomains", spamExperts);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult EnableSpamExpertsDomain(EnableSpamExpertsDomainModel enableMailModel)
        {
            if (ModelState.IsValid)
            {
                return Json(_applicationsService.EnableSpamExpertsDomain(enableMailModel));
            }
            // If the model is invalid, nothing reaches the service, and the view named after this
            // action is rendered without a model.
            return View();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddSpamExpertsDomain()
        {
            var model = new EnableSpamExpertsDomainModel
            {
                Domain = new DomainsServiceClient().GetForIndexPage(UserContext.UserId)
            };
            // The view is named explicitly so this action reuses the enable form, pre-filled with
            // the user's domains.
            return View("EnableSpamExpertsDomain", model);
        }

        public JsonResult RefreshOCA(string mailDomainName)
        {
            // Without AllowGet, MVC refuses to return this JSON for a GET request, so callers must
            // use another verb.
            return Json(_applicationsService.RefreshOCA(mailDomainName));
        }

        /// <summary>
        /// This action accepts only POST, so a plain GET link cannot disable filtering
        /// for a domain.
        /// </summary>
        [HttpPost]
        public ActionResult DisableSpamExpertsDomain(int spamExpertsDomainId)
        {
            return Json(_applicationsService.DisableSpamExpertsDomain(spamExpertsDomainId), JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SoftaculousAdmin()
        {
            // Renders the admin view with no model and no service call.
            return View();
        }

        #endregion
    }
}
