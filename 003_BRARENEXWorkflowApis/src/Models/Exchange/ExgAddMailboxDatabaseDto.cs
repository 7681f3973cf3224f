/*
 * Holds a request to create a mailbox database; DataAnnotations validation rejects it when any of
 * the four strings is null, empty or whitespace-only.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExgAddMailboxDatabaseDto
    {
        [Required]
        public string MailboxDatabaseName { get; set; }

        [Required]
        public string DatabasePath { get; set; }

        [Required]
        public string LogFolderPath { get; set; }

        [Required]
        public string MailboxSever { get; set; }

        /// <summary>
        /// Stays true unless the payload sets it.
        /// </summary>
        public bool Mount { get; set; } = true;

        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

    }
}
