/*
 * Answers platform list requests by passing them to a newly created PlatformController, so this
 * route returns the same JSON as that controller.
 */
using System.Web.Mvc;
using BRARENEX.Web.Attributes;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class PlatformsController : Controller
    {
        public JsonResult GetPlatforms()
        {
            // the same list as the platform combo's (PlatformController)
            return new PlatformController().GetPlatforms();
        }

    }
}
