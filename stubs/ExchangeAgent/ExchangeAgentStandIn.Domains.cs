// Stand-in for the Exchange server provisioning agent, its accepted domains' types: the type each
// accepted domain of an organization was given, and which domain is the organization's default
// (the first of its Domains), kept in memory.
using System;
using System.Collections.Generic;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;

namespace BRARENEX.Stubs.ExchangeAgent
{
    public partial class ExchangeAgentStandIn
    {
        #region Accepted domain types

        private readonly Dictionary<string, string> _domainTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The type an accepted domain was given, or null.
        /// </summary>
        public string DomainTypeOf(string domain)
        {
            lock (_recipients)
                return _domainTypes.TryGetValue(domain ?? "", out var type) ? type : null;
        }

        public StatusPDto UpdateMailDomainType(ExchangeMailDomainPDto domainInfo)
        {
            lock (_recipients)
            {
                var organization = OrganizationOf(domainInfo.OrganizationName);
                var index = organization?.Domains.FindIndex(d => string.Equals(d, domainInfo.MailDomainName, StringComparison.OrdinalIgnoreCase)) ?? -1;
                if (index < 0)
                    return Status(false, "No accepted domain " + domainInfo.MailDomainName);
                if (!string.IsNullOrEmpty(domainInfo.DomainType))
                    _domainTypes[domainInfo.MailDomainName] = domainInfo.DomainType;
                if (domainInfo.IsDefault)
                {
                    var domain = organization.Domains[index];
                    organization.Domains.RemoveAt(index);
                    organization.Domains.Insert(0, domain);
                }
                return Status(true, "Domain updated");
            }
        }

        #endregion
    }
}
