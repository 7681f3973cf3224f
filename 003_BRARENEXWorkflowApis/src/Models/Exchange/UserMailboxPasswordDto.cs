using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
/// <summary>
/// Carries a new password for one mailbox; model validation rejects a request whose Password is
/// missing.
/// </summary>
public class UserMailboxPasswordDto  : StatusDto
    {
        public int MailboxId { get; set; }

        [Required]
        public string Password { get; set; }

        /// <summary>
        /// The mailbox's user name, as the caller knows it.
        /// </summary>
        public string Username { get; set; }
    }
}
