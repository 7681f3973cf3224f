using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Exchange
{
    public class RecipientModel : TemplateModel
    {

        public string DisplayName { get; set; }

        /// <summary>
        /// Required check with a localized message looked up by page key and message key; the other
        /// fields here carry no validation.
        /// </summary>
        [LocalizedRequired("edit-mailboxsettings", "JS1")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Two separate flags; the model does not enforce any relation between them.
        /// </summary>
        public bool EnableForwardAddress { get; set; }

        public bool DeliverAndForwardEnable { get; set; }

        public string RecipientName { get; set; }

        public string UserEmailAddress { get; set; }

        /// <summary>
        /// The id of the recipient's directory object, by which a selection marks those already chosen.
        /// </summary>
        public int UserId { get; set; }
    }
}
