/*
 * Adds a mailbox id to the status fields inherited from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class GetExgMailboxASyncPolicyDto : StatusDto
    {
        public int MailboxId { get; set; }
    }
}
