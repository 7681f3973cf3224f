using System.Web.Mvc;
using System.Web;
using Newtonsoft.Json;
using System.Linq.Expressions;
using DynamicExpresso;
using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session access takes no exclusive session lock, so requests from one session can
    /// run in parallel.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ScriptsController : BaseController
    {
        /// <summary>
        /// Routes the URL segment "main.js" here; the method name itself is not routable.
        /// </summary>
        [ActionName("main.js")]
        [AllowAnonymous]
        public ActionResult DynamicJs(string type = null)
        {
            // the password rules the script hands on (as the session has them after sign-in), then the precompiled
            // Views/Scripts/Main.js (its class _Page_Views_Scripts_Main_js_cshtml is found as Main_js)
            using (var identityGeneralService = new Common.IdentityGeneralService())
            {
                ViewBag.PassWordComplexity = identityGeneralService.GetPasswordRulesAndRegistrationControlData();
            }
            return PartialView("Main_js");
        }

        /// <summary>
        /// With an empty body, unmatched action names no longer raise the base 404 HttpException.
        /// </summary>
        protected override void HandleUnknownAction(string actionName)
        {
        }
    }
}
