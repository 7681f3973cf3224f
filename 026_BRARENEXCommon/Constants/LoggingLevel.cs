namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// How an operation's outcome is logged and told: Info when it went through, Error when it
    /// failed.
    /// </summary>
    public enum LoggingLevel
    {
        Info,
        Error
    }
}
