namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Names of the back end's stores that the service clients pass with their calls (the
    /// database argument of PostResponse/GetResponse): the Exchange clients name the Exchange
    /// store, the directory and signup clients the inventory store.
    /// </summary>
    public static class ConstantSqlDbNames
    {
        public const string ExchangeDb = "ExchangeDb";
        public const string InventoryDb = "InventoryDb";
    }
}
