namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The Exchange versions an Exchange server role names (its SelectedExchangeServerType).
    /// </summary>
    public enum ExchangeServerTypes
    {
        exchange2010,
        exchange2013
    }

    /// <summary>
    /// Where the Exchange of an imported organization is (the import form's "exchange" choice):
    /// an Exchange of this panel (the organization is made there), or one on the customer's own premises (it is imported).
    /// </summary>
    public enum TenantTypes
    {
        LocalExchange = 3,
        OnPremisesExchange = 4
    }
}
