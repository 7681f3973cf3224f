using System;
using BRARENEX.Common.Logging;

namespace BRARENEX.Common.Services
{
    /// <summary>
    /// Logs what a transaction caught (LoggingService.Log(ex)) to the shared log.
    /// </summary>
    public static class LoggingService
    {
        public static void Log(Exception exception)
        {
            LogHelper.LogError(exception);
        }
    }
}
