using NLog;

namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// Entry point of the application's logging: one NLog logger shared by the callers.
    /// </summary>
    public static class LogHelper
    {
        private static readonly Logger _logger = LogManager.GetLogger("BRARENEX");

        public static Logger Logger
        {
            get { return _logger; }
        }
    }
}
