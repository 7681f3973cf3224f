namespace BRARENEX.Web.Common.WsClients
{
    /// <summary>
    /// Paths of the back end's services that the panel's clients are made for.
    /// </summary>
    public static class WsConfigHelper
    {
        /// <summary>
        /// The Exchange recipients' routes (mailboxes, mail contacts).
        /// </summary>
        public const string MailboxPath = "exchange";
    }
}
