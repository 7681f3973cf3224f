namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IOrganizationTransaction
    {
        /// <summary>
        /// The owner of the organization; 0 when there is no such organization.
        /// </summary>
        int GetOrganizationOwnerId(int organizationId);

        /// <summary>
        /// The caller (its user id) the transaction runs for.
        /// </summary>
        int InvokedFor { get; set; }
    }
}
