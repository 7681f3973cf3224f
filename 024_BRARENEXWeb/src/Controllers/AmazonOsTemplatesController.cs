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
    /// Session state is read-only here, so these actions cannot write to the session and requests
    /// from one user are not serialized on its lock.
    /// </summary>
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class AmazonOsTemplatesController : BaseController
    {
        /// <summary>
        /// Never assigned in the shown constructor, so it stays null; any action that uses it must
        /// first give it a value.
        /// </summary>
        private readonly AmazonServiceClient amazonServiceClient;
        private readonly ProvidersServiceClient providersServiceClient;

        public AmazonOsTemplatesController()
        {
        }
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return null;
        }

        /// <summary>
        /// Returns a partial view so the list grid can be refreshed without reloading the list
        /// layout set on Index.
        /// </summary>
        public PartialViewResult ListOsTemplates(CloudOsTemplateSearchModel osTemplate)
        {
            return null;
            
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddOsTemplate()
        {
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditOsTemplate(int osTemplateId)
        {
            return null;
        }

        /// <summary>
        /// Takes the POST of the add form, with the same name as the GET form action.
        /// </summary>
        [HttpPost]
        public ActionResult AddOsTemplate(CloudOsTemplateModel osTemplateModel)
        {
           return null;
        }

        /// <summary>
        /// Reached without an HttpPost attribute, so a plain GET can call it.
        /// </summary>
        public ActionResult DeleteOsTemplate(int osTemplateId)
        {

            return null;
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ShowOsTemplateDetails(int osTemplateId)
        {
            return null;

        }
    }
}
