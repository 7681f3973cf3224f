namespace BRARENEX.Web.Common.Enums.ControllerNotification
{
    /// <summary>
    /// What a notification tells of: a record inserted or deleted, an action that succeeded, a
    /// warning or an error.
    /// </summary>
    public enum eNotifyMessage
    {
        Insert,
        Delete,
        Success,
        Warning,
        Error
    }
}
