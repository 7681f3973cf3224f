namespace BRARENEX.DAL
{
    /// <summary>
    /// Shared names of BRARENEX. The entity names below are the names cached objects declare their
    /// dependencies by.
    /// </summary>
    public static class Constants
    {
        #region Entity names

        public const string Country = "Country";
        public const string State = "State";
        public const string GatewayConfigVariable = "GatewayConfigVariable";
        public const string Action = "Action";

        #endregion
    }
}
