/*
 * Carries the input for one accepted-sender entry on a distribution list. It holds the list id, a
 * display name, a flag, one email address and two recipient collections, and all of its validation
 * is declared by attributes. Each free-text string and the address list carry the same two
 * content-filter attributes, and only EmailAddress is both required and length-limited.
 */
namespace BRARENEX.Web.Models.Exchange
{
    #region

    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    using BRARENEX.Web.Framework.Security.ContentFiltering;
    using BRARENEX.Web.Models.Organizations;
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web.Resources.Models.Exchange;

    #endregion

    public class ExchangeDistributionListAcceptedSenderModel : TemplateModel
    {
        #region Properties

        public int ExchangeDistributionListId { get; set; }

        [NoSQLInjection]
        [NoXss]
        [ClientSideDisplayName("exchange-distribution-list-accepted-sender__display-name")]
        public string DisplayName { get; set; }

        [ClientSideDisplayName("exchange-distribution-list-accepted-sender__is-all-sender")]
        public bool IsAllSender { get; set; } = true;

        /// <summary>
        /// A null, empty or whitespace address fails Required, and an address of 257 characters
        /// fails the 256-character limit.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Required")]
        [StringLength(256, ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Length")]
        [NoSQLInjection]
        [NoXss]
        [ClientSideDisplayName("exchange-distribution-list-accepted-sender__email-address")]
        public string EmailAddress { get; set; }

        [NoSQLInjection]
        [NoXss]
        public IList<string> RecipientsAddresses { get; set; }

        [ValidateCollectionItem(ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Required")]
        public IList<ExchangeRecipientModel> ExchangeRecipients { get; set; }

        public string ExistingRecipients { get; set; }

        public string OrganizationMSOLId { get; set; }
        #endregion
    }
}
