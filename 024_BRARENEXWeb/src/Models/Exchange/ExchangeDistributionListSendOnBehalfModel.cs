/*
 * Carries the input for a send-on-behalf entry on a distribution list: the list id, a display
 * name, one email address, recipient collections and an organization identifier. Every rule is an
 * attribute, and EmailAddress is the only required member.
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

    public class ExchangeDistributionListSendOnBehalfModel : TemplateModel
    {
        #region Properties

        public int ExchangeDistributionListId { get; set; }

        [NoSQLInjection]
        [NoXss]
        [ClientSideDisplayName("exchange-distribution-list-send-on-behalf__display-name")]
        public string DisplayName { get; set; }

        /// <summary>
        /// Both the Required message and the 256-character limit message are looked up in
        /// ModelStrings by the resource names given.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Required")]
        [StringLength(256, ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Length")]
        [NoSQLInjection]
        [NoXss]
        [ClientSideDisplayName("exchange-distribution-list-send-on-behalf__email-address")]
        public string EmailAddress { get; set; }

        [NoSQLInjection]
        [NoXss]
        public IList<string> RecipientsAddresses { get; set; }

        [ValidateCollectionItem(ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Required")]
        public IList<ExchangeRecipientModel> ExchangeRecipients { get; set; }

        public string ExistingRecipients { get; set; }

        /// <summary>
        /// OrganizationMSOLId is a plain string with no validation or content-filter attribute.
        /// </summary>
        public string OrganizationMSOLId { get; set; }
        #endregion
    }
}
