namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The sender lists of a mailbox (accepted, rejected).
    /// </summary>
    public enum Senders
    {
        Acceptedsenders = 1,
        RejectedSenders = 2
    }
}
