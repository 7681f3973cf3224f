using BRARENEX.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.ErrorLog;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every call returns null, including AddErrorLog, which returns the model type rather than a
    /// status.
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
            return null;
        }

        public ErrorLogsModel GetAllErrorLog(ErrorLogsSearchModel errorlogDetail)
        {
            return null;
        }

        /// <summary>
        /// Takes no argument and returns null, so the result gives no count or status of what was
        /// removed.
        /// </summary>
        public StatusModel DeleteExceptionLog()
        {
            return null;
        }

    }
}
