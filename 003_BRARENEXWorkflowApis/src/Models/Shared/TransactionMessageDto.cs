using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// The messages a failed transaction gives back to the caller.
    /// </summary>
    public class TransactionMessageDto
    {
        public List<string> Messages { get; } = new List<string>();
    }
}
