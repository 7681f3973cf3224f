namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The kind of the short message a page shows after an action (success, warning, error).
    /// </summary>
    public enum TransientMessageType
    {
        Success,
        Information,
        Warning,
        Error
    }
}
