namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The user a caller acts as on an organization.
    /// </summary>
    public partial interface IUserPermissionsTransaction
    {
        /// <summary>
        /// The organization's owner when an administrator (the host or a reseller) acts on it, else the caller.
        /// </summary>
        int GetApiConditionalUserId(int organizationId, int apiUserId);
    }
}
