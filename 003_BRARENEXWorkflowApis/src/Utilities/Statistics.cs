namespace BRARENEX.Workflow.Apis.Utilities
{
    /// <summary>
    /// Conversions of the usage figures read from the servers.
    /// </summary>
    public static class Statistics
    {
        /// <summary>
        /// A size in bytes, in megabytes.
        /// </summary>
        public static double BytesToMega(double bytes)
        {
            return bytes / (1024 * 1024);
        }
    }
}
