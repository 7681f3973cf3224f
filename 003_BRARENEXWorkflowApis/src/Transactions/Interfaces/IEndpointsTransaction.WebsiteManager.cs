using BRARENEX.Workflow.Apis.Transactions.Helper.Rbx;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IEndpointsTransaction
    {
        /// <summary>
        /// The sites' agent of the bound server (else of the primary server), whose websites a backup copies.
        /// </summary>
        WebsiteManagerEndpoint Wm { get; }

        /// <summary>
        /// The same agent, as the backup reads the master databases through it.
        /// </summary>
        WebsiteManagerEndpoint Iw { get; }
    }
}
