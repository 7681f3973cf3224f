/*
 * Holds one mailbox alias: its email address, plus the owning mailbox and mail domain by both id
 * and name. It extends StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
    public class MailboxAliasDto : StatusDto
    {
        public int OwnerId { get; set; }
        public int MailDomainId { get; set; }
        public int MailBoxId { get; set; }
        public string EmailAddress { get; set; }
        public string MailBoxName { get; set; }
        public string MailDomainName { get; set; }
    }
}
