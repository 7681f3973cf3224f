using BRARENEX.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.ErrorLog;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Reads the back end's error logs and clears them. The back end has no route that adds,
    /// updates or deletes one error log, so AddErrorLog, UpdateErrorLog and DeleteErrorLog return
    /// null.
    /// </summary>
    public class ErrorLogServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Callers that log failures through this method get null back and must not rely on a
        /// stored record or id.
        /// </summary>
        public ErrorLogModel AddErrorLog(ErrorLogModel errorLog)
        {
            return null;
        }

        public StatusModel UpdateErrorLog(ErrorLogModel errorlogDetail)
        {
            return null;
        }

        public StatusModel DeleteErrorLog(int errorlogId)
        {
            return null;
        }

        public ErrorLogModel GetErrorLogDetail(int errorlogId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ErrorLogController.GetErrorLogDetail);
            url.AddParameter("errorLogId", errorlogId);
            return HttpRequestHelper<ErrorLogModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public ErrorLogsModel GetAllErrorLog(ErrorLogsSearchModel errorlogDetail)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ErrorLogController.GetAllErrorLog);
            return HttpRequestHelper<ErrorLogsModel, ErrorLogsSearchModel>.Instance.Urlsetting(url, errorlogDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Takes no argument and clears every error log; the result gives the back end's status,
        /// not a count of what was removed.
        /// </summary>
        public StatusModel DeleteExceptionLog()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ErrorLogController.DeleteExceptionLog);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

    }
}
