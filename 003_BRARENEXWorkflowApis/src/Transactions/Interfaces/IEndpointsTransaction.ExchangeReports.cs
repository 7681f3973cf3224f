using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IEndpointsTransaction
    {
        ExchangeServerDetailsDto GetExchangeServer(int clientId, string serverId);
    }
}
