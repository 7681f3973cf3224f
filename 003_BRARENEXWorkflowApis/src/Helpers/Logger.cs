using System;
using BRARENEX.Common.Logging;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// The log of one request of the file and folder operations (IOTransaction): its lines go to the
    /// shared logger, and are written out when the request ends (Dispose).
    /// </summary>
    public sealed partial class Logger : IDisposable
    {
        public void Trace(string message)
        {
            LogHelper.Logger.Trace(message);
        }

        public void LogInfo(string message)
        {
            LogHelper.Logger.Info(message);
        }

        public void LogWarn(string message)
        {
            LogHelper.Logger.Warn(message);
        }

        public void LogError(string message)
        {
            LogHelper.Logger.Error(message);
        }

        /// <summary>
        /// Writes a transaction call's structured entry.
        /// </summary>
        public void Log(LogDto log)
        {
            LogHelper.Logger.Log(log);
        }

        /// <summary>
        /// Writes the exception to the shared log at the level given.
        /// </summary>
        public static void log(LogLevelType level, Exception exception)
        {
            LogHelper.Logger.Log(level == LogLevelType.ERROR ? NLog.LogLevel.Error : NLog.LogLevel.Info, exception, exception.Message);
        }

        public void Dispose()
        {
            NLog.LogManager.Flush();
        }
    }
}
