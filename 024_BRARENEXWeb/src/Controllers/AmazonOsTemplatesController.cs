/*
 * Lists, creates, edits, shows and deletes Amazon OS templates, passing each request to
 * AmazonServiceClient and choosing which view or redirect follows. Adding and editing share the
 * AddOsTemplate view, and its single POST action picks between update and add from the template id
 * the form sends back. Every action that shows that form first fills ViewBag.Servers from
 * Servers(), including the redisplay after a failed save. A successful save redirects to the
 * details page of the saved template.
 */
using System.Web.Mvc;
using System.Web.SessionState;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.Settings;
using BRARENEX.Web.Models.CloudVirtualization;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// With read-only session state, actions can read the session but not change it, and ASP.NET
    /// does not make this session's requests wait on each other.
    /// </summary>
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class AmazonOsTemplatesController : BaseController
    {
        private readonly AmazonServiceClient amazonServiceClient;
        private readonly ProvidersServiceClient providersServiceClient;

        public AmazonOsTemplatesController()
        {
            amazonServiceClient = new AmazonServiceClient();
            providersServiceClient = new ProvidersServiceClient();
        }
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View(amazonServiceClient.GetAllAmazonOsTemplates(new CloudOsTemplateSearchModel()));
        }

        public PartialViewResult ListOsTemplates(CloudOsTemplateSearchModel osTemplate)
        {
            // A missing search model becomes an empty one, so the partial list gets the same
            // search the Index page starts with.
            return PartialView("List/_List", amazonServiceClient.GetAllAmazonOsTemplates(osTemplate ?? new CloudOsTemplateSearchModel()));
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddOsTemplate()
        {
            ViewBag.Servers = Servers();
            return View(new CloudOsTemplateModel());
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditOsTemplate(int osTemplateId)
        {
            ViewBag.Servers = Servers();
            // The loaded template keeps its id in the shared form, so the POST sees an id above
            // zero and updates rather than adds.
            return View("AddOsTemplate", amazonServiceClient.GetAmazonOsTemplateDetails(osTemplateId));
        }

        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddOsTemplate(CloudOsTemplateModel osTemplateModel)
        {
            // The id picks the call: 0 (a new form) runs AddAmazonOsTemplate, while 12 runs
            // UpdateAmazonOsTemplate for template 12.
            var result = osTemplateModel.CloudOsTemplateId > 0 ? amazonServiceClient.UpdateAmazonOsTemplate(osTemplateModel) : amazonServiceClient.AddAmazonOsTemplate(osTemplateModel);
            // A null reply or a returned id of zero or less counts as a failed save.
            if (result == null || result.CloudOsTemplateId <= 0)
            {
                ModelState.AddModelError("", result?.ErrorDesc ?? "The OS template could not be saved.");
                // ViewBag does not carry over from the GET request, so the server list must be
                // fetched again before the form is shown again.
                ViewBag.Servers = Servers();
                return View("AddOsTemplate", osTemplateModel);
            }
            // The id comes from the reply, so a newly added template opens at the id it was just
            // given.
            return RedirectToAction("ShowOsTemplateDetails", new { osTemplateId = result.CloudOsTemplateId });
        }

        public ActionResult DeleteOsTemplate(int osTemplateId)
        {
            amazonServiceClient.DeleteAmazonOsTemplate(osTemplateId);
            return RedirectToAction("Index");
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ShowOsTemplateDetails(int osTemplateId)
        {
            return View(amazonServiceClient.GetAmazonOsTemplateDetails(osTemplateId));
        }

        /// <summary>
        /// The servers holding the Amazon role, whose account and region a template's machines are made in.
        /// </summary>
        private static SelectList Servers()
        {
            var servers = new ServersServiceClient().GetAllServers(new Models.Servers.ServersSearchModel { ServerRole = "AMS" });
            // A null reply gives an empty list, so the drop-down still builds; ServerId is each
            // option's value and SystemNameWithIp its text.
            return new SelectList(servers?.Servers ?? new System.Collections.Generic.List<Models.Servers.ServerModel>(), "ServerId", "SystemNameWithIp");
        }
    }
}
