namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IOrganizationTransaction
    {
        /// <summary>
        /// The owner of the organization; 0 when there is no such organization.
        /// </summary>
        int GetOrganizationOwnerId(int organizationId);
    }
}
