namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// The kinds of entity a caller's rights are checked on (IUserPermissionsTransaction.CheckUserPermissions).
    /// </summary>
    public static class EntitiesAlias
    {
        public const string Organization = "Organization";

        public const string ExchangeMailContact = "ExchangeMailContact";
    }
}
