using System;
using BRARENEX.Common.Logging;

namespace BRARENEX.Workflow.Apis.Utilities
{
    /// <summary>
    /// The log of the transactions' faults.
    /// </summary>
    public static class HC_Logger
    {
        /// <summary>
        /// Writes a transaction's fault: the message it gives and the exception.
        /// </summary>
        public static void LogErrorTransaction(string message, Exception exception)
        {
            LogHelper.Logger.Error(exception, message);
        }
    }
}
