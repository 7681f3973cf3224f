namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The kinds of type the mailbox pages ask for (the mailbox types).
    /// </summary>
    public enum EntityTypes
    {
        ExgMailboxType = 1
    }
}
