using System;
using System.Runtime.CompilerServices;
using NLog;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// The panel controllers' log: Debug() notes the action entered, Error(ex) the failure it caught.
    /// </summary>
    public static class Logger
    {
        private static readonly NLog.Logger _log = NLog.LogManager.GetLogger("BRARENEX.Web");

        public static void Debug([CallerMemberName] string action = null, [CallerFilePath] string file = null)
        {
            _log.Debug("{0}.{1}", System.IO.Path.GetFileNameWithoutExtension(file), action);
        }

        /// <summary>
        /// A failure the back end reported (its message), with the exception when one was caught.
        /// </summary>
        public static void Error(string message, Exception ex = null)
        {
            _log.Error(ex, message);
        }

        public static void Error(Exception ex, [CallerMemberName] string action = null, [CallerFilePath] string file = null)
        {
            _log.Error(ex, "{0}.{1}", System.IO.Path.GetFileNameWithoutExtension(file), action);
        }
    
        /// <summary>
        /// Notes a user action a role script carried out (the script, the user, the action, the protocol) and returns the line noted.
        /// </summary>
        public static string LogActionDetail(string script, string userName, string action, string protocol)
        {
            var line = string.Format("{0}: {1} {2} ({3})", script, action, userName, protocol);
            _log.Info(line);
            return line;
        }
    }
}
