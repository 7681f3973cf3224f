using System;
using NLog;

namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// Gives every tier one shared NLog logger.
    /// </summary>
    public static partial class LogHelper
    {
        private static readonly Logger _logger = LogManager.GetLogger("BRARENEX");

        /// <summary>
        /// The shared logger; its targets come from the application's NLog configuration.
        /// </summary>
        public static Logger Logger
        {
            get { return _logger; }
        }

        /// <summary>
        /// Writes the exception to the shared log as an error.
        /// </summary>
        public static void LogError(Exception exception)
        {
            _logger.Error(exception, exception == null ? null : exception.Message);
        }

        /// <summary>
        /// Writes the message to the shared log as an error.
        /// </summary>
        public static void LogError(string message)
        {
            _logger.Error(message);
        }

        /// <summary>
        /// Writes the message to the shared log as information.
        /// </summary>
        public static void LogInfo(string message)
        {
            _logger.Info(message);
        }
    }
}
