/*
 * Carries a new password for one mailbox, with both the mailbox id and the password marked
 * Required, plus status fields from StatusModel.
 */
namespace BRARENEX.Web.Models.Exchange
{
    using System.ComponentModel.DataAnnotations;
    using BRARENEX.Web.Models.Shared;

    public class UserMailboxPasswordModel : StatusModel
    {
        #region Public Properties

        [Required]
        public int MailboxId { get; set; }

        [Required]
        public string Password { get; set; }
        #endregion
    }
}
