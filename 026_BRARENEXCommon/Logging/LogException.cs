using System;

namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// Writes a caught exception to the shared log at debug level, with what the caller knew of the
    /// operation (a message, or a format and its values).
    /// </summary>
    public static class LogException
    {
        public static void LogDebug(Exception exception)
        {
            LogHelper.Logger.Debug(exception, exception == null ? null : exception.Message);
        }

        public static void LogDebug(Exception exception, string message, params object[] args)
        {
            LogHelper.Logger.Debug(exception, args == null || args.Length == 0 ? message : string.Format(message, args));
        }
    }
}
