/*
 * An MVC controller for server debug logs. Each action takes the server's IP, forwards the request
 * to the logging service client and turns its answer into a JSON result, a view or a file
 * download. It lists a server's log files, sets its debug level, deletes, shows and downloads a
 * single log, and lists the secondary servers that can be chosen. Read-only session state lets
 * requests from one session run side by side instead of waiting on the session lock.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.ActionResultFilters;
using BRARENEX.Web.Common.ActionResultFilters.Results;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Logging;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class LoggingController : BaseController
    {
        /// <summary>
        /// Created in the constructor and used by every logging action.
        /// </summary>
        private readonly LoggingServiceClient _loggingClient;
        /// <summary>
        /// Used only to list the servers a log can be read from.
        /// </summary>
        private readonly ServersServiceClient _serversClient;

        #region Ctor

        public LoggingController()
        {
            _loggingClient = new LoggingServiceClient();
            _serversClient = new ServersServiceClient();
        }

        #endregion

        #region Logging

        [LayoutInjecter(Layouts.List)]
        public ActionResult DebugLog(string errorCode = "", bool isSuccess = false)
        {
            return View();
        }

        [HttpGet]
        public ActionResult DebugLogKeys(string serverIp)
        {
            // The server's log file list is fetched first and is returned only when model binding
            // succeeded.
            var logHistory = _loggingClient.GetDebugLogFiles(serverIp);
            return ModelState.IsValid
                       ? logHistory.ToJsonResult()
                       : this.InvalidModelDefaultJsonResult();
        }

        [HttpPost]
        public ActionResult DebugConfig(LoggingValuesModel loggingSettings)
        {
            // When the level name is not an enum name, TryParse leaves debugEnumLevel at the
            // enum's default value, and that level is still sent.
            Enum.TryParse(loggingSettings.DebugLoggingLevels, out Common.Config.LoggingValues.DebugLogLevel debugEnumLevel);
             return _loggingClient.SetLogLevel(debugEnumLevel, loggingSettings.ServerIp).GetDefaultCrudActionResult(TransientMessageType.Success);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteLog(string logFile,string serverIp)
        {
            TransientMessageType logMessageType;
            string logMessage;
            FileProcessStatus logActionStatus = _loggingClient.DeleteLog(logFile, serverIp);
            // Only a Deleted status counts as success; any other status returns the error message.
            switch (logActionStatus)
            {
                case FileProcessStatus.Deleted:
                    logMessageType = TransientMessageType.Success;
                    logMessage = Localization.LoggingResources.LogDeleted;
                    break;
                default:
                    logMessageType = TransientMessageType.Error;
                    logMessage = Localization.LoggingResources.LogDeleteError;
                    break;
            }
            // The list is read again after the delete, so the grid gets the server's current files
            // whether or not the delete worked.
            var actionResult = _loggingClient.GetDebugLogFiles(serverIp);

            // The list goes back as grid data, with the id of the logging grid to refresh and the
            // delete outcome as a transient message.
            return ModelState.IsValid
                        ? actionResult.ToJsonResult(JsonResultType.GridData).WithRefreshGridId(RefreshGridId.TelerikGridLogging).WithTransientMessage(logMessage, logMessageType)
                        : this.InvalidModelDefaultJsonResult();
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult ViewLog(string logFile, string serverIp)
        {
            var logMessages = _loggingClient.ViewLogMessages(logFile,serverIp);
            // The view model carries the file name and server IP so the page can refer back to the
            // same log.
            var viewModel = new ViewLogModel
            {
                LogMessages = new List<LoggingMessage>(logMessages),
                LogFileName = logFile,
                ServerIp=serverIp
            };
            return View(viewModel);
        }

        public FileContentResult DownloadDebugLog(string logFile, string serverIp)
        {
            var logFileContent = _loggingClient.DownloadLogFile(logFile, serverIp);
            return logFileContent.ToFileContentResult(); 
        }

        public JsonResult GetAllSecondaryServers(bool allServers = false, string platform = "")
        {
            var options = _serversClient.GetGridData(allServers, platform);
            // AllowGet is needed because an MVC JsonResult refuses GET requests by default; only
            // the grid's Data part is returned.
            return Json(options.Data, JsonRequestBehavior.AllowGet);
        }

        #endregion
    }
}
