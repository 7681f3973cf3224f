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

        /// <summary>
        /// The organization's id, name and owner; null when there is none.
        /// </summary>
        BRARENEX.Workflow.Apis.Models.Organization.OrganizationInfoDto GetOrganizationInfoById(int organizationId);

        /// <summary>
        /// The organizations the account reaches: its own and its customers' (every one for the host, 0 or 1); the account
        /// may be given negated (as ApiUserContextDto.OrganizationId gives it).
        /// </summary>
        System.Collections.Generic.List<int> GetHierarchyOrganizationsIds(int accountId);
    }
}
