namespace BRARENEX.Common.Logging
{
    public static class LoggerExtensions
    {
        public static void LogDebugMessage(this NLog.Logger logger, string message)
        {
            logger.Debug(message);
        }
    }
}
