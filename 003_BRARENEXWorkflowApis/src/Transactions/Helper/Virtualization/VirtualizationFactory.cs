/*
 * Builds IVirtualization objects for callers; each call returns a new HyperV that wraps the given
 * endpoints.
 */
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Virtualization
{
    public class VirtualizationFactory
    {

        /// <summary>
        /// Create virtualization server type object
        /// </summary>
        public static IVirtualization CreateVirtulizationServerObject(IEndpointsTransaction endpoints, string type)
        {
            return new HyperV(endpoints);
        }
    }
}
