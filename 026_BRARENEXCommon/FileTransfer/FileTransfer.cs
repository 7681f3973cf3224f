using System;
using System.IO;

namespace BRARENEX.Common.FileTransfer
{
    public static class FileTransfer
    {
        /// <summary>
        /// Whether the exception (or one it wraps) comes from a broken stream: an I/O failure reading or writing it, or a stream already closed.
        /// </summary>
        public static bool CheckIfExceptionIsCausedByBadStream(Exception exception)
        {
            for (var current = exception; current != null; current = current.InnerException)
            {
                if (current is IOException || current is ObjectDisposedException)
                    return true;
            }
            return false;
        }
    }
}
