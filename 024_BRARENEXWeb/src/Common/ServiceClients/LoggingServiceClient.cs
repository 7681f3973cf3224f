using fastJSON;
using fastJSON.Extension;
using BRARENEX.Web.Models.Logging;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Log calls take the file name or server IP as a bare serialized string body.
    /// </summary>
    public class LoggingServiceClient : ServiceClientBase
    {
        public LoggingValuesModel GetLogValues(string serverIp)
        {
            base.ApiUrl = "logging/get-log-values";

            var response = CallPostMethod(serverIp.SerializeToString());
            return fastJSON.JSON.ToObject<LoggingValuesModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// The whole settings model is posted, so every field in it is sent to the service,
        /// including ones left unchanged.
        /// </summary>
        public StatusModel SetLoggingValues(LoggingValuesModel logSetings)
        {
            base.ApiUrl = "logging/set-log-values";

            var response = CallPostMethod(logSetings.SerializeToString());
            return fastJSON.JSON.ToObject<StatusModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// Only logFile is serialized into the body; serverIp is not sent by this call.
        /// </summary>
        public StatusModel DeleteLog(string logFile, string serverIp)
        {
            base.ApiUrl = "logging/delete-log";

            var response = CallPostMethod(logFile.SerializeToString());
            return fastJSON.JSON.ToObject<StatusModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// Only logFile is serialized into the body, as in DeleteLog; the file contents come back
        /// in LogFileModel.
        /// </summary>
        public LogFileModel ViewLog(string logFile, string serverIp)
        {
            base.ApiUrl = "logging/view-log";

            var response = CallPostMethod(logFile.SerializeToString());
            return fastJSON.JSON.ToObject<LogFileModel>(response.ResponseData.ToString());

        }
    }


}
