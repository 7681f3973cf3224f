using System;
using BRARENEX.Common.Logging;

namespace BRARENEX.Workflow.Apis.Helpers.Exceptions
{
    /// <summary>
    /// An error of the back end's own work that a transaction reports to its caller: its first
    /// message is what the caller is told, and it is logged with what it concerned.
    /// </summary>
    public class HCException : Exception
    {
        public HCException(string message)
            : base(message)
        {
        }

        public HCException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// The message of the innermost exception: the first thing that went wrong.
        /// </summary>
        public string FirstMessage
        {
            get { return GetBaseException().Message; }
        }

        /// <summary>
        /// Writes the exception to the log, with the log file and the kind of work it belongs to
        /// and the id of what it concerned; logging never throws.
        /// </summary>
        public void TryLog(string logFileName, string type, string id)
        {
            try
            {
                LogHelper.Logger.Error(this, string.Format("{0} [{1}] {2}: {3}", logFileName, type, id, FirstMessage));
            }
            catch (Exception)
            {
            }
        }
    }
}
