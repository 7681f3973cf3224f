using System;

namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// How grave a line of the file log is.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// Who writes a line of the file log: the module and the action, "Exchange.CheckConnection".
    /// </summary>
    public sealed class Caller
    {
        private readonly string _name;

        private Caller(string module, string action)
        {
            _name = module + "." + action;
        }

        public static Caller Exchange(string action)
        {
            return new Caller("Exchange", action);
        }

        public static Caller Rbx(string action)
        {
            return new Caller("Rbx", action);
        }

        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// Writes a line to the program's file log (NLog's, LogHelper.Logger) with its caller, its
    /// level, the message and the exception.
    /// </summary>
    public static class FileLogger
    {
        public static void Log(Caller caller, LogLevel level, string message, Exception exception = null)
        {
            var nlogLevel = level == LogLevel.Error ? NLog.LogLevel.Error
                : level == LogLevel.Warning ? NLog.LogLevel.Warn
                : level == LogLevel.Info ? NLog.LogLevel.Info
                : NLog.LogLevel.Debug;
            LogHelper.Logger.Log(nlogLevel, exception, caller + ": " + message);
        }
    }
}
