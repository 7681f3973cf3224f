using BRARENEX.Workflow.Apis.Models.Exchange;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IEndpointsTransaction
    {
        /// <summary>
        /// The agent a public folder request of an organization goes to: the Exchange server of
        /// its role; null for an organization without one.
        /// </summary>
        ExchangePublicFolderTransaction.Entities GetEndpoints(ExchangePublicFolderDto publicFolderDto);
    }
}
