using System;
using BRARENEX.Common.Helpers;

namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// Messages logged with what they are about: an exception, the data (text as it is, anything
    /// else as JSON), or a detail.
    /// </summary>
    public static partial class LogHelper
    {
        public static void LogError(string message, Exception exception, object data)
        {
            _logger.Error(exception, Describe(message, data));
        }

        public static void LogInformation(string message, Exception exception, object data)
        {
            _logger.Info(exception, Describe(message, data));
        }

        public static void LogInformation(string message, string detail = null)
        {
            _logger.Info(Describe(message, detail));
        }

        private static string Describe(string message, object data)
        {
            return data == null ? message : message + " " + (data as string ?? HCJsonSerialize.SerializeObject(data));
        }
    }
}
