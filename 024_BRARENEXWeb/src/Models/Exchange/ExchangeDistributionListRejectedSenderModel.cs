/*
 * Carries the input for a rejected-sender entry on a distribution list, shaped like the
 * accepted-sender model: list id, display name, a flag, one email address and recipient
 * collections. Validation is declared only by attributes, and both the flag and EmailAddress carry
 * Required.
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

    public class ExchangeDistributionListRejectedSenderModel : TemplateModel
    {
        #region Properties

        public int ExchangeDistributionListId { get; set; }

        [NoSQLInjection]
        [NoXss]
        [ClientSideDisplayName("exchange-distribution-list-rejected-sender__display-name")]
        public string DisplayName { get; set; }

        /// <summary>
        /// A bool always holds a value, and the initializer starts a new model at true, so the flag
        /// is true unless something sets it.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Required")]
        [ClientSideDisplayName("exchange-distribution-list-rejected-sender__is-all-sender")]
        public bool IsAllSender { get; set; } = true;

        /// <summary>
        /// Whitespace-only input fails Required, and input longer than 256 characters fails
        /// StringLength.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Required")]
        [StringLength(256, ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Length")]
        [NoSQLInjection]
        [NoXss]
        [ClientSideDisplayName("exchange-distribution-list-rejected-sender__email-address")]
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
