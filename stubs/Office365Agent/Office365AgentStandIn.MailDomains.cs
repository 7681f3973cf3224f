// Stand-in for the Office 365 provisioning agent (see Office365AgentStandIn.cs), its tenants' mail domains: each
// tenant's domains (name, the TXT record that proves the tenant holds it, verified or not), in memory. A domain is
// added once (another tenant holding it refuses it), unverified with its TXT record; confirmed (verified) and
// removed only when the tenant holds it. No Microsoft service or DNS server is reached.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Stubs.Office365Agent
{
    public partial class Office365AgentStandIn
    {
        #region Mail domain state

        private readonly Dictionary<string, Dictionary<string, ExchangeMailDomainPDto>> _domains = new Dictionary<string, Dictionary<string, ExchangeMailDomainPDto>>();

        private readonly Random _records = new Random();

        /// <summary>
        /// The mail domains of the tenant of that customer id, by their names.
        /// </summary>
        public IReadOnlyDictionary<string, ExchangeMailDomainPDto> DomainsOf(string customerId)
        {
            lock (_tenants)
                return _domains.TryGetValue(customerId ?? string.Empty, out var domains) ? domains : new Dictionary<string, ExchangeMailDomainPDto>();
        }

        /// <summary>
        /// The tenant's domain of that name, or null when the tenant (which must be kept) holds none.
        /// </summary>
        private ExchangeMailDomainPDto DomainOf(ExchangeMailDomainPDto domainInfo)
        {
            CustomerOf(domainInfo.CustomerId);
            return _domains.TryGetValue(domainInfo.CustomerId, out var domains) && domains.TryGetValue(domainInfo.MailDomainName ?? string.Empty, out var domain) ? domain : null;
        }

        #endregion

        #region IOffice365Service mail domains

        public StatusPDto AddOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            lock (_tenants)
            {
                CustomerOf(domainInfo.CustomerId);
                if (string.IsNullOrWhiteSpace(domainInfo.MailDomainName))
                    return Status(false, "The domain name is required.");
                if (_domains.Values.Any(d => d.ContainsKey(domainInfo.MailDomainName)))
                    return Status(false, "The domain " + domainInfo.MailDomainName + " is added to a tenant already.");
                if (!_domains.TryGetValue(domainInfo.CustomerId, out var domains))
                    _domains[domainInfo.CustomerId] = domains = new Dictionary<string, ExchangeMailDomainPDto>(StringComparer.OrdinalIgnoreCase);
                domains[domainInfo.MailDomainName] = new ExchangeMailDomainPDto
                {
                    CustomerId = domainInfo.CustomerId, MailDomainName = domainInfo.MailDomainName, DnsTxtRecord = "MS=ms" + _records.Next(10000000, 99999999)
                };
                return Status(true, null);
            }
        }
        public Task<StatusPDto> AddOrganizationMailDomainAsync(ExchangeMailDomainPDto domainInfo) => Task.FromResult(AddOrganizationMailDomain(domainInfo));

        public StatusPDto DeleteOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            lock (_tenants)
                return Status(DomainOf(domainInfo) != null && _domains[domainInfo.CustomerId].Remove(domainInfo.MailDomainName), "The tenant has no domain " + domainInfo.MailDomainName + ".");
        }
        public Task<StatusPDto> DeleteOrganizationMailDomainAsync(ExchangeMailDomainPDto domainInfo) => Task.FromResult(DeleteOrganizationMailDomain(domainInfo));

        public StatusPDto ConfirmMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            lock (_tenants)
            {
                var domain = DomainOf(domainInfo);
                if (domain == null)
                    return Status(false, "The tenant has no domain " + domainInfo.MailDomainName + ".");
                domain.IsVerified = true;
                return Status(true, null);
            }
        }
        public Task<StatusPDto> ConfirmMailDomainAsync(ExchangeMailDomainPDto domainInfo) => Task.FromResult(ConfirmMailDomain(domainInfo));

        public ExchangeMailDomainPDto GetUnverifiedMailDomainDnsRecord(ExchangeMailDomainPDto mailDomainPDto)
        {
            lock (_tenants)
            {
                var domain = DomainOf(mailDomainPDto);
                return domain == null || domain.IsVerified ? null : new ExchangeMailDomainPDto { CustomerId = domain.CustomerId, MailDomainName = domain.MailDomainName, DnsTxtRecord = domain.DnsTxtRecord };
            }
        }
        public Task<ExchangeMailDomainPDto> GetUnverifiedMailDomainDnsRecordAsync(ExchangeMailDomainPDto mailDomainPDto) => Task.FromResult(GetUnverifiedMailDomainDnsRecord(mailDomainPDto));

        #endregion
    }
}
