namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The kind of an Exchange recipient's mailbox (its MailboxType): a user's, a mail user's or a shared one.
    /// </summary>
    public enum UserTypes
    {
        User,
        MailUser,
        SharedMailbox
    }
}
