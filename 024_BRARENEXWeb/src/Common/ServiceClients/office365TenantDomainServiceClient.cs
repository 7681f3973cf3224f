using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Organizations;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The mail domains of an organization as the mailbox pages offer them, from the back end's
    /// Exchange mail domain routes (through ExgMailDomainServiceClient).
    /// </summary>
    public class office365TenantDomainServiceClient
    {
        private readonly ExgMailDomainServiceClient _exgMailDomainServiceClient = new ExgMailDomainServiceClient();

        /// <summary>
        /// The organization's mail domains, the first one the default.
        /// </summary>
        public List<TenantDomainModel> GetTenantDomainByOrganizationId(int organizationId)
        {
            var mailDomains = _exgMailDomainServiceClient.GetAllExchangeMailDomains(new ExchangeMailDomainSearchModel { OrganizationId = organizationId });
            var domains = (mailDomains?.ExchangeMailDomains ?? new List<ExchangeMailDomainModel>())
                .Select(d => new TenantDomainModel { DomainName = d.MailDomain, DomainDescription = d.MailDomain }).ToList();
            // the organization's own default domain (made with it, kept on the organization, not among its added mail domains) comes first
            var defaultDomain = new OrganizationServiceClient().GetExchangeOrganizationsDetail(organizationId)?.DefaultDomain;
            if (!string.IsNullOrEmpty(defaultDomain) && !domains.Any(d => string.Equals(d.DomainName, defaultDomain, System.StringComparison.OrdinalIgnoreCase)))
            {
                domains.Insert(0, new TenantDomainModel { DomainName = defaultDomain, DomainDescription = defaultDomain });
            }
            if (domains.Count > 0)
            {
                domains[0].IsDefault = true;
            }

            return domains;
        }
    }
}
