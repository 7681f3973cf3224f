namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A user's Exchange mailbox database (the server role and database name) and whether it is
    /// provisioned.
    /// </summary>
    public class UserExchangeMailboxDB
    {
        public int UserId { get; set; }
        public int ExgMailboxServerId { get; set; }
        public string ExgMailboxServerName { get; set; }
        public bool IsDBProvisioned { get; set; }
    }

    /// <summary>
    /// A user's Exchange mailbox database with what the sync compares: the user's mailbox and
    /// whether it is missing or not synced.
    /// </summary>
    public class UserExchangeMailboxDBForSync : UserExchangeMailboxDB
    {
        public bool IsMissingInPartner { get; set; }
        public bool IsNotSynced { get; set; }
        public string EmailAddress { get; set; }
        public string FullName { get; set; }
        public int MailboxDBId { get; set; }
        public string ExchangeId { get; set; }
        public string AccountExchangeId { get; set; }
    }
}
