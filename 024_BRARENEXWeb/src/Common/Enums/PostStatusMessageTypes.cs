namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// How the page after a post shows its message (SetPostSucessMessage): as a plain alert, or
    /// as one the user closes.
    /// </summary>
    public enum PostStatusMessageTypes
    {
        Normal,
        Dismissable
    }
}
