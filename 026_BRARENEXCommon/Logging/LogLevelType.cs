namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// Level a message is logged at.
    /// </summary>
    public enum LogLevelType
    {
        ERROR
    }
}
