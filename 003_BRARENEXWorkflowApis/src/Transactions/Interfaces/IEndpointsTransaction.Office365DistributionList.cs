namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IEndpointsTransaction
    {
        /// <summary>
        /// The endpoint of an Office 365 organization's Exchange Online (its tenant) by the organization's id; null
        /// when that is no Office 365 organization.
        /// </summary>
        EndpointModel GetEndpoint(int endpointId);

        /// <summary>
        /// As GetEndpoint(endpointId); an id of 0 or less: the Office 365 organization of that system name.
        /// </summary>
        EndpointModel GetEndpoint(int endpointId, string exchangeOrgName);
    }
}
