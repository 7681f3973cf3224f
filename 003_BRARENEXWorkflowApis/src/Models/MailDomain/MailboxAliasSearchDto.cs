/*
 * Filter criteria for searching mailbox aliases by domain id, mailbox id or mailbox name.
 */
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
    public class MailboxAliasSearchDto
    {
        public int MailDomainId { get; set; }
        public int MailBoxId { get; set; }
        public string MailBoxName { get; set; }

        /// <summary>
        /// IgnoreDataMember drops OwnerId from data-contract serialization.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }
    }

}
