/*
 * Carries the input for a distribution-list member entry: the list id, a display name, one email
 * address, recipient collections and two organization identifiers. Checks are declared by
 * attributes only. EmailAddress alone is required and capped at 256 characters, with its error
 * text read from ModelStrings.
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

    public class ExchangeDistributionListMemberModel : TemplateModel
    {
        #region Properties

        public int ExchangeDistributionListId { get; set; }

        [NoSQLInjection]
        [NoXss]
        [ClientSideDisplayName("exchange-distribution-list-member__display-name")]
        public string DisplayName { get; set; }

        [Required(ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Required")]
        [StringLength(256, ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Length")]
        [NoSQLInjection]
        [NoXss]
        [ClientSideDisplayName("exchange-distribution-list-member__email-address")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// The content-filter attributes sit on the list itself, and nothing here bounds how many
        /// addresses it holds or how long each one is.
        /// </summary>
        [NoSQLInjection]
        [NoXss]
        public IList<string> RecipientsAddresses { get; set; }

        /// <summary>
        /// Its error text comes from the ModelStrings entry Required.
        /// </summary>
        [ValidateCollectionItem(ErrorMessageResourceType = typeof(ModelStrings), ErrorMessageResourceName = "Required")]
        public IList<ExchangeRecipientModel> ExchangeRecipients { get; set; }

        public string ExistingRecipients { get; set; }

        public string OrganizationMSOLId { get; set; }

        public int OrganizationId { get; set; }
        #endregion
    }
}
