namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The kinds of delegate a mailbox grants rights to (full access, send as, send on behalf, forwarding).
    /// </summary>
    public enum DelegatesType
    {
        MailboxFullAccess = 1,
        MailboxSendAs = 2,
        MailboxSendOnBehalf = 3,
        Forwardingaddress = 4
    }
}
