/*
 * Asks to change the archive state of one mailbox, named by MailboxId and Alias, and returns the
 * inherited status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class UpdateArchiveMailboxStatusDto 
         : StatusDto
    {

        public int MailboxId { get; set; }
        /// <summary>
        /// Starts as true, so a request that omits this value asks to disable the archive.
        /// </summary>
        public bool IsDisabledArchiveMailbox { get; set; } = true;


        /// <summary>
        /// The mailbox's AD user name.
        /// </summary>
        public string Alias { get; set; }
    }
}
