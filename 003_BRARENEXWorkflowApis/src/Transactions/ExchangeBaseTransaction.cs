using System;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Base of the Exchange recipient transactions: the organization a recipient belongs to, the
    /// Exchange server of its role, and the lookups they share.
    /// </summary>
    public partial class ExchangeBaseTransaction : ServicesBaseTransaction
    {
        /// <summary>
        /// The Exchange mail domain of that name the owner holds, or null.
        /// </summary>
        protected ExchangeMailDomain GetMailDomainDetail(string maildomainName, int ownerId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<ExchangeMailDomain>().FirstOrDefault(d => string.Equals(d.MailDomain, maildomainName, StringComparison.OrdinalIgnoreCase) && d.OwnerId == ownerId);
            }
        }

        protected Organization GetOrganizationDetail(int organizationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<Organization>().GetById(organizationId);
            }
        }

        protected Country GetCountryDetail(int countryId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<Country>().GetById(countryId);
            }
        }

        protected Int32 GetCountryId(string countryName)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Zero signals "not found" and must not be treated as a real country id by callers.
                return scope.Repository<Country>().FirstOrDefault(c => string.Equals(c.CountryName, countryName, StringComparison.OrdinalIgnoreCase))?.CountryId ?? 0;
            }
        }

        protected Int32 GetCountryIdByAbbreviation(string abbreviation)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Returns zero when no country has the abbreviation, the same as GetCountryId.
                return scope.Repository<Country>().FirstOrDefault(c => string.Equals(c.Abbrivation, abbreviation, StringComparison.OrdinalIgnoreCase))?.CountryId ?? 0;
            }
        }

        /// <summary>
        /// The organization's OU and the OU a recipient goes in: the sub-OU of that name under it,
        /// or the organization's own OU when no sub-OU is named; null for an unknown organization.
        /// </summary>
        protected OrganizationalUnitPathDto GetOuPath(string subOu, int organizationId)
        {
            var organization = GetOrganizationDetail(organizationId);
            if (organization == null)
            {
                return null;
            }
            return new OrganizationalUnitPathDto
            {
                RootOuPath = organization.OUPath,
                OrganizationOuPath = string.IsNullOrEmpty(subOu) ? organization.OUPath : "OU=" + subOu + "," + organization.OUPath
            };
        }

        /// <summary>
        /// Strict comparison: a mailbox size equal to cResourcesMailboxSize is rejected, so the
        /// limit itself is never allowed. For example, 50 against 50 returns false, while 49
        /// against 50 returns true.
        /// </summary>
        protected bool IsCResourceAllowed(int mailboxSize, int cResourcesMailboxSize)
        {
            return mailboxSize < cResourcesMailboxSize;
        }

        /// <summary>
        /// The Exchange server of the organization's role; each settings object given gets the
        /// role's domain controller, account and root OU.
        /// </summary>
        protected IExchangeServerEndpoint ExchangeOf(Organization organization, params ExchangeSettingsPDto[] settings)
        {
            var servers = ResolveType<IServersTransaction>();
            var role = servers.GetServerRoleDetails(organization.ServerRoleId);
            var exchange = role?.ExchangeRoleSettings;
            if (exchange == null)
            {
                throw new InvalidOperationException(Resources.Messages.NotAnExchangeRole);
            }
            foreach (var pdto in settings)
            {
                pdto.HostName = exchange.HostName;
                pdto.DomainController = exchange.DomainController;
                pdto.AdminName = exchange.AdministratorLogin;
                pdto.AdminPassword = exchange.AdministratorPassword;
                pdto.RootOU = exchange.RootOu;
            }
            return new EndpointsTransaction().GetExchangeServerEndpoint(servers.GetServerDetails(role.ServerId));
        }

        /// <summary>
        /// The result for an agent's answer: success, or failure with its message.
        /// </summary>
        protected static StatusDto StatusOf(StatusPDto answer)
        {
            return answer != null && answer.IsSucceed
                ? new StatusDto { IsSuccess = true, Message = answer.StatusMessage }
                : Refused(answer?.StatusMessage ?? Resources.Messages.Failure);
        }

        protected static StatusDto Refused(string message)
        {
            return new StatusDto { IsSuccess = false, ErrorCode = message, Message = message };
        }

        /// <summary>
        /// The input handed back as refused, with the reason.
        /// </summary>
        protected static T Refused<T>(T dto, string message) where T : StatusDto
        {
            dto.IsSuccess = false;
            dto.ErrorCode = message;
            dto.Message = message;
            return dto;
        }

        /// <summary>
        /// The page of a list the paging asks for: CurrentPage counts from 1, a page size of 0 takes all.
        /// </summary>
        protected static System.Collections.Generic.IEnumerable<T> Page<T>(System.Collections.Generic.IList<T> items, PaginationDto paging)
        {
            return paging == null || paging.PageSize <= 0 ? items : items.Skip((Math.Max(paging.CurrentPage, 1) - 1) * paging.PageSize).Take(paging.PageSize);
        }
    }
}
