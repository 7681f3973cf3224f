using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using fastJSON;
using fastJSON.Extension;
using BRARENEX.Web.Common.Enums;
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
            base.ApiUrl = "debug-logs/" + serverIp;

            var response = ServiceClient.GetAsync(GetServiceBaseUrl() + ApiUrl).Result;
            return fastJSON.JSON.ToObject<LoggingValuesModel>(response.Content.ReadAsStringAsync().Result);

        }

        /// <summary>
        /// The whole settings model is posted, so every field in it is sent to the service,
        /// including ones left unchanged.
        /// </summary>
        public StatusModel SetLoggingValues(LoggingValuesModel logSetings)
        {
            base.ApiUrl = "debug-logs/" + logSetings.ServerIp;

            var response = ServiceClient.PutAsync(GetServiceBaseUrl() + ApiUrl, new StringContent(logSetings.SerializeToString(), Encoding.UTF8, "application/json")).Result;
            var status = fastJSON.JSON.ToObject<StatusModel>(response.Content.ReadAsStringAsync().Result) ?? new StatusModel();
            status.IsSuccess = response.IsSuccessStatusCode;
            return status;

        }

        /// <summary>
        /// Empties the server's log file; the back end answers 200 once it has asked the server.
        /// </summary>
        public FileProcessStatus DeleteLog(string logFile, string serverIp)
        {
            base.ApiUrl = "debug-logs/" + logFile + "/logfile/" + serverIp;

            var response = ServiceClient.DeleteAsync(GetServiceBaseUrl() + ApiUrl).Result;
            return response.IsSuccessStatusCode ? FileProcessStatus.Deleted : FileProcessStatus.Failed;

        }

        /// <summary>
        /// The file contents come back in LogFileModel.
        /// </summary>
        public LogFileModel ViewLog(string logFile, string serverIp)
        {
            base.ApiUrl = "debug-logs/" + logFile + "/logfile/" + serverIp;

            var response = ServiceClient.GetAsync(GetServiceBaseUrl() + ApiUrl).Result;
            return fastJSON.JSON.ToObject<LogFileModel>(response.Content.ReadAsStringAsync().Result);

        }

        /// <summary>
        /// The server's logging values. The back end makes the server's logging node at its first
        /// ask and answers nothing then, its values from the next ask on; so an empty first answer
        /// is asked once more.
        /// </summary>
        public LoggingValuesModel GetDebugLogFiles(string serverIp)
        {
            return GetLogValues(serverIp) ?? GetLogValues(serverIp);
        }

        /// <summary>
        /// Sends the server's info log to the sinks the level names and no other; the server's
        /// other logging values are sent back as they are kept.
        /// </summary>
        public StatusModel SetLogLevel(Config.LoggingValues.DebugLogLevel level, string serverIp)
        {
            var values = GetDebugLogFiles(serverIp);
            if (values == null)
            {
                return new StatusModel { IsSuccess = false, ErrorDesc = "The server " + serverIp + " is unknown." };
            }

            values.ServerIp = serverIp;
            values.RabbitMq = level.HasFlag(Config.LoggingValues.DebugLogLevel.RabbitMq);
            values.ElasticSearch = level.HasFlag(Config.LoggingValues.DebugLogLevel.ElasticSearch);
            return SetLoggingValues(values);
        }

        /// <summary>
        /// The server's log file, one message a line.
        /// </summary>
        public IEnumerable<LoggingMessage> ViewLogMessages(string logFile, string serverIp)
        {
            var content = ViewLog(logFile, serverIp)?.LogFileContent ?? string.Empty;
            return content.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                          .Select(line => new LoggingMessage { Message = line });
        }

        /// <summary>
        /// The server's log file with its name, to be downloaded.
        /// </summary>
        public LogFileModel DownloadLogFile(string logFile, string serverIp)
        {
            var logFileModel = ViewLog(logFile, serverIp) ?? new LogFileModel();
            logFileModel.LogFileName = logFile;
            return logFileModel;
        }
    }


}
