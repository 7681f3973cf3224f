namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// Short form of the shared logger (<see cref="LogHelper.Logger"/>) for plain messages.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Writes the message to the shared log as an error.
        /// </summary>
        public static void Error(string message)
        {
            LogHelper.Logger.Error(message);
        }
    }
}
