namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The purpose a mailbox page asks the organization's Exchange servers for (a mailbox, its archive, a bulk add).
    /// </summary>
    public enum ExchangeServers
    {
        Mailbox = 1,
        Archive = 2,
        Bulk = 3
    }
}
