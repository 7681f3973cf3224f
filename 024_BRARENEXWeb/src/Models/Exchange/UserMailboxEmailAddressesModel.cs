/*
 * A mailbox's set of addresses with its organization, display name and mail domain. It builds on
 * StatusModel, so it also carries a result status.
 */
namespace BRARENEX.Web.Models.Exchange
{
    #region Using Directives

    using System.Collections.Generic;

    using BRARENEX.Web.Models.Shared;

    #endregion


    public class UserMailboxEmailAddressesModel : StatusModel
    {
        #region Public Properties

        public IList<UserMailboxEmailAddressModel> EmailAddresses { get; set; }

        public int OrganizationId { get; set; }

        public string DisplayName { get; set; }

        public string MailDomainName { get; set; }

        public int MailboxId { get; set; }

        public string OrganizationMSOLId { get; set; }

        #endregion

        public int AddressOption { get; set; }
        public bool ExchangeAddressPoloicyOption { get; set; }
        public bool IsUserMailbox { get; set; }
        public string OrganizationName { get; set; }
        /// <summary>
        /// Kept apart from the IsPrimary flags on the items in EmailAddresses; nothing here makes
        /// them agree.
        /// </summary>
        public string PrimarySmtpAddress { get; set; }
    }
}
