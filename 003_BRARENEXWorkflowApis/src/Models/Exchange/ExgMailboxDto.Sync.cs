using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// The mailbox as the Exchange resource sync reads it: who has full access to it, and whether Exchange holds it.
    /// </summary>
    public partial class ExgMailboxDto
    {
        public List<string> LocalGroupsPerms { get; set; }

        public bool? IsValid { get; set; }
    }
}
