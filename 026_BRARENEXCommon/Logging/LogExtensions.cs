using System;
using System.Globalization;

namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// Formats used in log messages.
    /// </summary>
    public static class LogExtensions
    {
        /// <summary>
        /// The time with date, milliseconds and offset, e.g. "2024-05-01 13:45:12.345 +02:00".
        /// </summary>
        public static string ToFullDetailsTime(this DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss.fff zzz", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes a transaction call's structured entry at the info level.
        /// </summary>
        public static void Log(this NLog.Logger logger, LogDto log)
        {
            logger.Info(log.ToString());
        }
    }
}
