// Stand-in for the Skype for Business server provisioning agent, its federated domains: keeps each partner
// domain it is told to federate (access proxy FQDN, port) in memory, once a domain, and ends a federation it
// holds; a domain it does not hold is refused.
using System;
using System.Collections.Generic;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Skype;

namespace BRARENEX.Stubs.SkypeAgent
{
    public partial class SkypeAgentStandIn
    {
        #region Class Variables

        /// <summary>
        /// The federated domains, by domain.
        /// </summary>
        private readonly Dictionary<string, SkypeFederatedDomainPDto> _federatedDomains = new Dictionary<string, SkypeFederatedDomainPDto>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Federated domains

        /// <summary>
        /// Whether the domain is federated.
        /// </summary>
        public bool HasFederatedDomain(string domain)
        {
            lock (_federatedDomains)
            {
                return domain != null && _federatedDomains.ContainsKey(domain);
            }
        }

        public StatusPDto AddFederatedSipDomain(SkypeFederatedDomainPDto domain)
        {
            if (string.IsNullOrWhiteSpace(domain?.Domain))
            {
                return Status(false, "A federated domain needs its name.");
            }
            lock (_federatedDomains)
            {
                if (_federatedDomains.ContainsKey(domain.Domain))
                {
                    return Status(false, "The domain " + domain.Domain + " is already federated.");
                }
                _federatedDomains[domain.Domain] = domain;
            }
            return Status(true, "The domain " + domain.Domain + " is federated.");
        }

        public StatusPDto DeleteFederatedSipDomain(SkypeFederatedDomainPDto domain)
        {
            lock (_federatedDomains)
            {
                if (domain?.Domain == null || !_federatedDomains.Remove(domain.Domain))
                {
                    return Status(false, "The domain " + domain?.Domain + " is not federated.");
                }
            }
            return Status(true, "The federation with " + domain.Domain + " is ended.");
        }

        #endregion
    }
}
