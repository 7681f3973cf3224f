namespace BRARENEX.Web.Common.Utils
{
    /// <summary>
    /// The ids of the server roles the panel's pages look for (the roles table's ids).
    /// </summary>
    public static class ServerConstants
    {
        /// <summary>
        /// The Exchange server role.
        /// </summary>
        public const int ServerDatabaseExchangeTypeId = 8;
    }

    /// <summary>
    /// The names of the partial views the controllers render by name.
    /// </summary>
    public static class PartialViewConstants
    {
        /// <summary>
        /// The Exchange servers that can back up an Exchange account (ExchangeServer/_ExchangeAccountBackupItem).
        /// </summary>
        public const string ExchangeAccountBackupItem = "_ExchangeAccountBackupItem";
    }
}
