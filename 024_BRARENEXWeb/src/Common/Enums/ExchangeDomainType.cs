namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// Kinds of an Exchange mail domain the panel offers; a customer's own domain can't be enabled
    /// again from the list.
    /// </summary>
    public enum ExchangeDomainType
    {
        hotmailcom = 1,
        hotmailnl = 2,
        customer = 3
    }
}
