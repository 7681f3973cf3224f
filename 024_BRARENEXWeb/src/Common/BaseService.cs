using System;
using BRARENEX.Common.Logging;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Base of the panel's services: disposable, and logs the errors they meet.
    /// </summary>
    public class BaseService : IDisposable
    {
        /// <summary>
        /// Writes <paramref name="message"/> and the exception to the log as an error.
        /// </summary>
        public void LogError(string message, Exception exception)
        {
            LogHelper.Logger.Error(exception, message);
        }

        /// <summary>
        /// The base service holds nothing to release.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
