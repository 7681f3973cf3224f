using System;

namespace BRARENEX.Common.Logging
{
    public static partial class LogHelper
    {
        /// <summary>
        /// Writes the message to the console (a scheduled run's output) and to the shared log as information.
        /// </summary>
        public static void LogToConsole(string message)
        {
            Console.WriteLine(message);
            _logger.Info(message);
        }
    }
}
