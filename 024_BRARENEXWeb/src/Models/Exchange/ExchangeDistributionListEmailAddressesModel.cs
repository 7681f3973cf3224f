/*
 * Groups a distribution list's email address entries with the list id, display name, organization
 * ids and mail domain name.
 */
namespace BRARENEX.Web.Models.Exchange
{
    using BRARENEX.Common;
    using BRARENEX.Web.Models.Shared;
    using System.Collections.Generic;

    public class ExchangeDistributionListEmailAddressesModel : TemplateModel
    {
        /// <summary>
        /// The collection is not created here, so it stays null until a caller assigns it.
        /// </summary>
        public IList<ExchangeDistributionListEmailAddressModel> EmailAddresses { get; set; }
        public int OrganizationId { get; set; }
        public string DisplayName { get; set; }
        public string MailDomainName { get; set; }
        public int ExchangeDistributionListId { get; set; }
        public string OrganizationMSOLId { get; set; }
    }
}
