using NLog;

namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// Writes trace messages to the NLog logger named after their <see cref="LogType"/>.
    /// </summary>
    public static class LogUtils
    {
        public static void LogMessage(LogType logType, string message)
        {
            LogManager.GetLogger(logType.ToString()).Info(message);
        }
    }
}
