/*
 * Groups alias records under one mailbox and domain. EmailAddress holds full MailboxAliasDto
 * records, not plain strings.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
    public class MailboxAliasesDto : StatusDto
    {
        public IList<MailboxAliasDto> EmailAddress { get; set; }
        public int MailBoxId { get; set; }
        public int MailDomainId { get; set; }
    }
}
