namespace BRARENEX.Web.Models.Eenums
{
    /// <summary>
    /// An operation on an Exchange object that a model does for a page (MigrationBatchOpsModel.ActionOnUser).
    /// </summary>
    public enum ExchangeOPerations
    {
        RemoveMigrationBatchUser
    }
}
