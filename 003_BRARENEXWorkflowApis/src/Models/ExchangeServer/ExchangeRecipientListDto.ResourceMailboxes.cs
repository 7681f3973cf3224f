using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// For a resource mailbox: the mailbox (its Exchange mailbox id), the users a delegate or
    /// policy request names (their resources, and their addresses) and, for delegates, the
    /// permission (type: FullAccess, SendAs, SendOnBehalf).
    /// </summary>
    public partial class ExchangeRecipientListDto
    {
        public int MapExchangeMailboxId { get; set; }
        public List<int> RecipientResourceIdList { get; set; } = new List<int>();
        public List<string> RecipientEmailList { get; set; } = new List<string>();
        public string type { get; set; }

        /// <summary>
        /// The recipients asked for, with their Exchange identity.
        /// </summary>
        public List<ExchangeRecipientDto> Recipients { get; set; } = new List<ExchangeRecipientDto>();
    }
}
