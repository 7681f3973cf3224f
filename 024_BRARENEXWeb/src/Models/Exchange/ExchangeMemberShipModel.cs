/*
 * Carries one mailbox's list-membership data within an organization: identity fields, candidate
 * recipients and addresses, and the lists it already belongs to. Only ReferencedItems starts
 * non-null; every other list and string stays null until something sets it.
 */
namespace BRARENEX.Web.Models.Exchange
{
    #region Namespaces

    using System.Collections.Generic;
    using System.Web.Mvc;

    using Shared;

    #endregion Namespaces

    public class ExchangeMemberShipModel : TemplateModel
    {
        #region Public Properties

        public int MailboxId { get; set; }

        public int OrganizationId { get; set; }

        public string DisplayName { get; set; }

        public bool IsAllSender { get; set; }

        public string EmailAddress { get; set; }

        public IList<string> ListAddresses { get; set; }

        public IList<Organizations.ExchangeRecipientModel> ExchangeRecipients { get; set; }

        /// <summary>
        /// The lists the mailbox is a member of, each by its resource id.
        /// </summary>
        public List<RecipientReferenceModel> ReferencedItems { get; set; } = new List<RecipientReferenceModel>();

        public string ExistingRecipients { get; set; }

        public string FilterType { get; set; }

        public string OrganizationMSOLId { get; set; }

        #endregion Public Properties

        /// <summary>
        /// Sits outside the properties region but is an ordinary settable property, reading zero
        /// when unset.
        /// </summary>
        public int GroupMailboxId { get; set; }
    }
}
