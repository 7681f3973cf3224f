/*
 * Carries the input for a distribution-list admin entry. It holds the list id, display and
 * recipient names, the admin text, one email address, two organization identifiers and recipient
 * collections. Validation is declared entirely by attributes, so no member here checks anything in
 * code.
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

    public class ExchangeDistributionListAdminModel : TemplateModel
    {
        #region Properties

        public int ExchangeDistributionListId { get; set; }

        [NoSQLInjection]
        [NoXss]
        [ClientSideDisplayName("exchange-distribution-list-admin__display-name")]
        public string DisplayName { get; set; }

        [NoSQLInjection]
        [NoXss]
        [ClientSideDisplayName("exchange-distribution-list-admin__recipient-name")]
        public string RecipientName { get; set; }

        /// <summary>
        /// EmailAddress is the only member with Required. A 300-character value fails the
        /// 256-character limit, and the error is reported through the ModelStrings entry Length.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Required")]
        [StringLength(256, ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Length")]
        [NoSQLInjection]
        [NoXss]
        [ClientSideDisplayName("exchange-distribution-list-admin__email-address")]
        public string EmailAddress { get; set; }

        [NoSQLInjection]
        [NoXss]
        [ClientSideDisplayName("exchange-distribution-list-admin__list-admin")]
        public string ListAdmin { get; set; }

        /// <summary>
        /// OrganizationId is an int while OrganizationMSOLId is a string, and neither carries a
        /// validation attribute.
        /// </summary>
        public int OrganizationId { get; set; }

        public string OrganizationMSOLId { get; set; }
        
        [ValidateCollectionItem(ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Required")]
        public IList<ExchangeRecipientModel> ExchangeRecipients { get; set; }

        /// <summary>
        /// ExistingRecipients has no content-filter attributes, unlike RecipientsAddresses.
        /// </summary>
        public string ExistingRecipients { get; set; }

        [NoSQLInjection]
        [NoXss]
        public IList<string> RecipientsAddresses { get; set; }
        #endregion
    }
}
