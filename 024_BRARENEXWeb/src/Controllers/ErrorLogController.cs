/*
 * Serves the error log screens: an index page, a partial list of entries filtered by a search
 * model, a detail page for one entry, and an action that deletes the log through the service. Each
 * action calls the error log service client built in the constructor and holds no state between
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ErrorLog;
namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// A read-only session lets requests from the same session run without waiting on a session
    /// write lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ErrorLogController : BaseController
    {
        private readonly ErrorLogServiceClient _errorLogServiceClient;
        private readonly SettingsServiceClient _settingsServiceClient;
        private readonly UsersServiceClient _usersServiceClient;
        public ErrorLogController()
        {
            // Every action uses this client, so it must be set before any request is handled.
            _errorLogServiceClient = new ErrorLogServiceClient();
        }

        [Attributes.ActionFilter.LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// The search model goes to the service unchanged, and only the partial markup of the
        /// results is returned, not a full page.
        /// </summary>
        public PartialViewResult ListErrorLogs(BRARENEX.Web.Models.ErrorLog.ErrorLogsSearchModel errorlog)
        {
            var ErrorLogs = _errorLogServiceClient.GetAllErrorLog(errorlog);
            return PartialView("~/Views/ErrorLog/Partials/_ErrorLogs.cshtml", ErrorLogs);
        }

        [Attributes.ActionFilter.LayoutInjecter(Layouts.Detail)]
        public ActionResult GetDetails(int errorlogId)
        {
            // An id of zero or below never reaches the service and goes straight to the not-found
            // page, as does an id the service finds no entry for.
            if (errorlogId > 0)
            {
                var errorlogV = _errorLogServiceClient.GetErrorLogDetail(errorlogId);
                if (errorlogV == null)
                {
                    return RedirectToAction("NotFound", "Error");
                }

                // The view model gets the whole entry in ErrorLogInfo and also a copy of each of
                // its fields.
                var viewModel = new ErrorLogsDetailModel
                {
                    ErrorLogInfo = errorlogV,
                    ExceptionMsg = errorlogV.ExceptionMsg,
                    InnerExceptionMsg = errorlogV.InnerExceptionMsg,
                    ExceptionType = errorlogV.ExceptionType,
                    SourceName = errorlogV.SourceName,
                    MethodName = errorlogV.MethodName,
                    InputParams = errorlogV.InputParams,
                    StackTrace = errorlogV.StackTrace,
                    ErrorLogId = errorlogV.ErrorLogId,
                    UserId = errorlogV.UserId
                };
                return View(viewModel);
            }
            return RedirectToAction("NotFound", "Error");
        }

        /// <summary>
        /// The service call takes no id, and the redirect to Index reloads the list afterwards.
        /// </summary>
        public ActionResult DeleteExceptionLog()
        {
            _errorLogServiceClient.DeleteExceptionLog();

            return RedirectToAction("Index", "ErrorLog");
        }
    }
}
