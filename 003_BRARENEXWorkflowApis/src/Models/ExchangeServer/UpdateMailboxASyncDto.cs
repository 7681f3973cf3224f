/*
 * Requests an ActiveSync change for one mailbox, with status fields from StatusDto; IsActivated
 * defaults to true when a payload omits it.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class UpdateMailboxASyncDto : StatusDto
    {
        public int MailboxId { get; set; }
        /// <summary>
        /// Left out of serialized data, so a payload can't set it; it stays 0 unless code assigns
        /// it.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public int OwnerId { get; set; }
        public bool IsActivated { get; set; } = true;
        public string ActiveSyncMailboxPolicy { get; set; }

        /// <summary>
        /// The mailbox's user name, as the caller knows it.
        /// </summary>
        public string Username { get; set; }
    }
}
