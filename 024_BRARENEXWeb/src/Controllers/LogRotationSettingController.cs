using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Attributes.ActionFilter;
using System.Web.Mvc;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state lets these requests run alongside others from the same session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class LogRotationSettingController : BaseController
    {
        private readonly LogRotationSettingServiceClient _logRotationSettingServiceClient;

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddLogRotationSetting()
        {
            // A null result is sent as an empty response.
            return null;
        }
        /// <summary>
        /// Only POST requests bind the model and reach this action.
        /// </summary>
        [HttpPost]
        public ActionResult SetLogRotationSetting(BRARENEX.Web.Models.LogRotationSetting.LogRotationSettingModel logRotationSettingModel)
        {
            return null;
        }
    }
}
