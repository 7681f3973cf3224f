using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Trigges;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IEndpointsTransaction
    {
        /// <summary>
        /// The endpoints the triggers of a directory object's events fire at: the server role of its
        /// organization.
        /// </summary>
        IList<TriggerEndpointDto> Retrieve(int resourceId);
    }
}
