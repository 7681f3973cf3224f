using System;

namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// The product's logger: writes to the shared NLog logger (<see cref="LogHelper.Logger"/>).
    /// </summary>
    public class HcLogger
    {
        /// <summary>
        /// Writes the message and the exception to the shared log as an error.
        /// </summary>
        public static void Error(string message, Exception exception)
        {
            LogHelper.Logger.Error(exception, message);
        }
    }
}
