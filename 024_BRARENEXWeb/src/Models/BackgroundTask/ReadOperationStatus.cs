namespace BRARENEX.Web.Models.BackgroundTask
{
    /// <summary>
    /// The outcome a page shows once, kept in the session until it is read: a signed-in user
    /// welcomed, an organization imported, a task started in the background.
    /// </summary>
    public enum ReadOperationStatus
    {
        Welcome,
        Imported,
        BackGroundMsg
    }
}
