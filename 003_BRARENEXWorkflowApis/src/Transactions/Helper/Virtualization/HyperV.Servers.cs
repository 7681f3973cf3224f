using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Virtualization
{
    public partial class HyperV
    {
        /// <summary>
        /// The id of the server at the address; 0 when the panel has no server there.
        /// </summary>
        private static int GetVirtualizationServerId(string serverIp)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var server = scope.Repository<Servers>().FirstOrDefault(s => s.ServerIp == serverIp);
                return server == null ? 0 : server.ServerId;
            }
        }
    }
}
