namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// Where the page shows a message (toaster) that an action leaves for it.
    /// </summary>
    public enum ToasterPositions
    {
        TopCenter,
        TopRight,
        BottomRight
    }

    /// <summary>
    /// How the page shows the message: as a success, as an error, or only by hiding the list's
    /// message.
    /// </summary>
    public enum ToasterActions
    {
        Show,
        ErrorShow,
        ListHide
    }
}
