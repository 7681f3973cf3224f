/*
 * One address of a user mailbox, tied to its mailbox by id. IsPrimary starts true unless set
 * false.
 */
namespace BRARENEX.Web.Models.Exchange
{
    using BRARENEX.Web.Models.Shared;

    public class UserMailboxEmailAddressModel : TemplateModel
    {
        #region Public Properties

        public int MailboxId { get; set; }

        public string EmailAddress { get; set; }

        public bool IsPrimary { get; set; } = true;

        #endregion

        public string addressPolicies { get; set; }
        public string key { get; set; }
    }
}
