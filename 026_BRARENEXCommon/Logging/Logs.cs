namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// Writes the steps of a request to the application log.
    /// </summary>
    public static class Logs
    {
        public static void Info(string message)
        {
            LogHelper.Logger.Info(message);
        }
    }
}
