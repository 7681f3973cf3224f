/*
 * Carries one mail contact's email address list, plus the contact's id and display name and its
 * organization's id, MSOL id and mail domain, for a TemplateModel-based page.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangeMailContactEmailAddressesModel : TemplateModel
    {
        public IList<ExchangeMailContactEmailAddressModel> EmailAddresses { get; set; }
        
        public int OrganizationId { get; set; }

        public string DisplayName { get; set; }

        public string MailDomainName { get; set; }

        public int ExchangeMailContactId { get; set; }

        public string OrganizationMSOLId { get; set; }
    }
}
