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

        public LogRotationSettingController()
        {
            _logRotationSettingServiceClient = new LogRotationSettingServiceClient();
        }

        /// <summary>
        /// The signed-in user's log rotation settings, a new setting (enabled) when it has none.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddLogRotationSetting()
        {
            var setting = _logRotationSettingServiceClient.GetLogRotationSettingDetail();
            return View(setting ?? new BRARENEX.Web.Models.LogRotationSetting.LogRotationSettingModel());
        }
        /// <summary>
        /// Only POST requests bind the model and reach this action.
        /// </summary>
        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SetLogRotationSetting(BRARENEX.Web.Models.LogRotationSetting.LogRotationSettingModel logRotationSettingModel)
        {
            if (!ModelState.IsValid)
            {
                return View("AddLogRotationSetting", logRotationSettingModel);
            }
            // a setting the user has is changed, else it is added
            var saved = logRotationSettingModel.LogRotationId == 0
                ? _logRotationSettingServiceClient.AddLogRotationSetting(logRotationSettingModel)
                : _logRotationSettingServiceClient.UpdateLogRotationSetting(logRotationSettingModel);
            if (saved == null || saved.LogRotationId == 0)
            {
                ModelState.AddModelError(string.Empty, "The log rotation settings were not saved.");
                return View("AddLogRotationSetting", logRotationSettingModel);
            }
            // the form shows what was saved (its new id), not what was posted
            ModelState.Clear();
            saved.IsSuccess = true;
            return View("AddLogRotationSetting", saved);
        }
    }
}
