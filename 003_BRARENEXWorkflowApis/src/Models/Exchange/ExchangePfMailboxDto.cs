/*
 * Describes one Pf mailbox by its required name and mailbox database. PrimarySmtpAddress is
 * optional, and ServerRoleId and ApiUserId are never serialized.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangePfMailboxDto
    {
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        [Required]
        public string PfMailboxName { get; set; }

        public string PrimarySmtpAddress { get; set; }

        [Required]
        public string MailboxDatabase { get; set; }

        /// <summary>
        /// A new instance starts with true, so a caller that never sets this gets true rather than
        /// false.
        /// </summary>
        public bool ExcludeFromServingHierarchy { get; set; } = true;

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
