using System;
using BRARENEX.Common.Logging;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// The logger's errors as the Skype user transaction writes them: a message, and the exception that caused it.
    /// </summary>
    public sealed partial class Logger
    {
        public void Error(string message)
        {
            LogHelper.Logger.Error(message);
        }

        public void Error(string message, Exception exception)
        {
            LogHelper.Logger.Error(exception, message);
        }
    }
}
