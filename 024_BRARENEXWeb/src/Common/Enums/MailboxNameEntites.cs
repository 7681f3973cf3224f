namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The name of a mailbox a page asks for (its display name).
    /// </summary>
    public enum MailboxNameEntites
    {
        DisplayName = 1
    }
}
