namespace BRARENEX.Web.Models.Logging
{
    /// <summary>
    /// One line of a server's log file.
    /// </summary>
    public class LoggingMessage
    {
        public string Message { get; set; }
    }
}
