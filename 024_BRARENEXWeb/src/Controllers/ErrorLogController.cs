using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Customs;
using BRARENEX.Web.Models.ErrorLog;
using BRARENEX.Web.Models.Settings;
namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ErrorLogController : BaseController
    {
        private readonly ErrorLogServiceClient _errorLogServiceClient;
        private readonly SettingsServiceClient _settingsServiceClient;
        private readonly UsersServiceClient _usersServiceClient;
        public ErrorLogController()
        {
        }

        [Attributes.ActionFilter.LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View();
        }

        public PartialViewResult ListErrorLogs(BRARENEX.Web.Models.ErrorLog.ErrorLogsSearchModel errorlog)
        {
            var ErrorLogs = _errorLogServiceClient.GetErrorLogs(errorlog);
            return PartialView("~/Views/ErrorLog/Partials/_ErrorLogs.cshtml", ErrorLogs);
        }

        [Attributes.ActionFilter.LayoutInjecter(Layouts.Detail)]
        public ActionResult GetDetails(int errorlogId)
        {
            if (errorlogId > 0)
            {
                var errorlogV = _errorLogServiceClient.GetErrorLogsviewModel(errorlogId);

                var viewModel = new ErrorLogViewModel
                {
                    ErrorDateandTime = errorlogV.ErrorDateandTime,
                    LogMessage = errorlogV.LogMessage,
                    LogMessageString = errorlogV.LogMessageString,
                    FullException = errorlogV.FullException,
                    InnerException = errorlogV.InnerException,
                    Source = errorlogV.Source,
                    StackTrace = errorlogV.StackTrace,
                    ErrorLogId = errorlogV.ErrorLogId,
                    ObjectId = errorlogV.ObjectId
                };
                return View(viewModel);
            }
            return RedirectToAction("EntityAccessError", "Error");
        }

        public ActionResult DeleteExceptionLog()
        {
            _errorLogServiceClient.DeleteExceptionLog(0);

            return RedirectToAction("Index", "ErrorLog");
        }
    }
}
