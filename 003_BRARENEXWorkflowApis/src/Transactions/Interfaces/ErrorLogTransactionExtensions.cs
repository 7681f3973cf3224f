using System;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Logging an exception through an error log transaction: the entry goes to the shared log and
    /// to the error log (LogException). A null logger or a failing error log leaves the shared log
    /// entry only, so logging never throws.
    /// </summary>
    public static class ErrorLogTransactionExtensions
    {
        /// <summary>
        /// Logs an error: the message and the exception.
        /// </summary>
        public static void Error(this IErrorLogTransaction logger, string message, Exception exception)
        {
            LogHelper.Logger.Error(exception, message);
            Write(logger, message, exception, 0);
        }

        /// <summary>
        /// Logs a fatal error: the message and the exception, for the given user.
        /// </summary>
        public static void Fatal(this IErrorLogTransaction logger, string message, Exception exception, int userId)
        {
            LogHelper.Logger.Fatal(exception, message);
            Write(logger, message, exception, userId);
        }

        private static void Write(IErrorLogTransaction logger, string message, Exception exception, int userId)
        {
            if (logger == null)
            {
                return;
            }

            try
            {
                logger.LogException(new ErrorLogDto
                {
                    SourceName = exception?.Source,
                    MethodName = exception?.TargetSite?.Name,
                    ExpceptionObj = exception,
                    ExceptionMsg = message,
                    ExceptionType = exception?.GetType().FullName,
                    UserId = userId,
                    DateAdded = DateTime.UtcNow
                });
            }
            catch (Exception logFailure)
            {
                LogHelper.Logger.Error(logFailure, "The error log could not be written.");
            }
        }
    }
}
