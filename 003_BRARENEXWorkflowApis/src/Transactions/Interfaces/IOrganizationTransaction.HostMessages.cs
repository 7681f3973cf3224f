namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IOrganizationTransaction
    {
        /// <summary>
        /// The slide multiplier of each of the servers that has one, by server id.
        /// </summary>
        System.Collections.Generic.Dictionary<int, string> GetSlideMultipliers(System.Collections.Generic.List<int> serverIds);

        /// <summary>
        /// The organizations placed on a server role of that type (the role's id).
        /// </summary>
        System.Collections.Generic.List<BRARENEX.Workflow.Apis.Models.Organization.OrganizationInfoDto> GetOrganizationsByServerType(int serverTypeId);
    }
}
