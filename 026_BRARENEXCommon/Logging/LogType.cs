namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// Kind of a logged message; each kind is written to its own NLog logger.
    /// </summary>
    public enum LogType
    {
        Logical
    }
}
