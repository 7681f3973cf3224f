using System.Diagnostics;

namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// The API's trace of what its actions did.
    /// </summary>
    public static class LoggerHelper
    {
        public static void LogApi(string message, params object[] args)
        {
            Trace.TraceInformation(args.Length == 0 ? message : string.Format(message, args));
        }
    }
}
