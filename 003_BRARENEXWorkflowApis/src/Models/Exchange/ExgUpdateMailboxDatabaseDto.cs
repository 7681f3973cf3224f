/*
 * Holds an update to a mailbox database's name and mount state; validation rejects a null, empty
 * or whitespace-only name.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExgUpdateMailboxDatabaseDto
    {
        [Required]
        public string MailboxDatabaseName { get; set; }

        public bool Mount { get; set; } = true;

        /// <summary>
        /// These two ids are skipped by serializers that honor IgnoreDataMember.
        /// </summary>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
