using System.Diagnostics;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A transaction's log lines written both to its NLog log and to the trace listeners.
    /// </summary>
    public static class TraceLoggerExtensions
    {
        /// <summary>
        /// The message with the object it concerns (as JSON), at Debug level.
        /// </summary>
        public static void DebugAndTrace(this NLog.ILogger log, string message, object value)
        {
            var line = message + " " + JsonConvert.SerializeObject(value);
            log.Debug(line);
            Trace.WriteLine(line);
        }

        public static void InfoAndTrace(this NLog.ILogger log, string message)
        {
            log.Info(message);
            Trace.WriteLine(message);
        }
    }
}
