using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ExchangeServerTransaction
    {
        /// <summary>
        /// The Exchange server a request is sent to: its name and the address its agent is reached
        /// at (OutsideIn); null for a server that is not kept.
        /// </summary>
        public static ExchangeServerDto GetExchangeServerRequestStatus(int serverId)
        {
            var server = new ExchangeServerTransaction().ResolveType<IServersTransaction>().GetServerDetails(serverId);
            return server == null ? null : new ExchangeServerDto { HostName = server.SystemName, OutsideIn = server.ServerIp };
        }
    }
}
