/*
 * Exposes Azure lookups through one MicrosoftAzureServiceClient created per controller instance.
 * The two POST actions pass their bound model to the client and return its result as JSON. Index
 * renders the list layout with the regions the client returns. Session state is read-only.
 */
using System;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.MicrosoftAzure;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class MicrosoftAzureController : BaseController
    {
        #region "Construcotr / Instance"

        private readonly MicrosoftAzureServiceClient _microsoftAzureServiceClient;

        /// <summary>
        ///     Initializes a new instance of the <see cref=" MicrosoftAzureController" /> class.
        /// </summary>
        public MicrosoftAzureController()
        {
            _microsoftAzureServiceClient = new MicrosoftAzureServiceClient();
        }

        #endregion

        #region ActionResults / Json Results

        [HttpPost]
        public ActionResult GetAzureSettings(MicrosoftAzureModel input)
        {
            // MVC's Json helper denies GET requests by default, which matches the HttpPost
            // restriction; the client's settings object is serialized as returned.
            return Json(_microsoftAzureServiceClient.GetMicrosoftAzureSettings(input));
        }        
        
        [HttpPost]
        public ActionResult GetAzureOsTemplateSettings(AzureOsTemplateModel input)
        {
            return Json(_microsoftAzureServiceClient.GetAzureOsTemplateSettings(input));
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            // Regions are fetched from the client on every visit and used directly as the view
            // model.
            return View(_microsoftAzureServiceClient.GetAzureRegions());
        }

        #endregion
    }
}
