using BRARENEX.Common.Logging;

namespace BRARENEX.Common.Hooks.Interfaces
{
    /// <summary>
    /// The run log of a background job: a run is opened with a start line and closed with an end
    /// line in the shared log.
    /// </summary>
    public static class JsRunLogHook
    {
        /// <summary>
        /// Writes the start line and returns the run's context, which CloseContext takes.
        /// </summary>
        public static string OpenContext(string message)
        {
            LogHelper.Logger.Info(message);
            return message;
        }

        /// <summary>
        /// Writes the end line of the run opened with the context.
        /// </summary>
        public static void CloseContext(string context, string message)
        {
            LogHelper.Logger.Info(message + " (" + context + ")");
        }
    }
}
