namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// What became of a file the back end was asked to change (a server's log emptied).
    /// </summary>
    public enum FileProcessStatus
    {
        Deleted,
        Failed
    }
}
