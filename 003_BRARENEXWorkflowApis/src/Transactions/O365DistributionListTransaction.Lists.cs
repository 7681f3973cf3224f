using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.DbInfoService;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// What the distribution-list calls work in: a unit of work whose lists are the rows of
    /// office365distributionlist (an Office 365 organization's lists; their tenant is their endpoint), with the
    /// organizations' domains, users and server roles beside them; and the log their failures are written to.
    /// </summary>
    public partial class O365DistributionListTransaction
    {
        #region Log and unit of work

        private static readonly ErrorLog LogService = new ErrorLog();

        private ListUnitOfWorkService UnitOfWorkService { get; } = new ListUnitOfWorkService();

        /// <summary>
        /// Writes a failure to the back end's log.
        /// </summary>
        private sealed class ErrorLog
        {
            private readonly Helpers.Logger _logger = new Helpers.Logger();

            public void WriteErrorLog(string message)
            {
                _logger.LogError(message);
            }
        }

        private sealed class ListUnitOfWorkService
        {
            public IUnitOfWorkScope CreateUnitOfWorkScope()
            {
                return new ListScope(new UnitOfWorkScope());
            }
        }

        /// <summary>
        /// A unit of work of the distribution-list calls: its repositories; SaveChanges commits what was written.
        /// </summary>
        private interface IUnitOfWorkScope : IDisposable
        {
            DistributionListRepository DistributionListRepositoryAsync { get; }
            DomainRepository DomainRepositoryAsync { get; }
            UserRepository UserRepositoryAsync { get; }
            ServerRoleRepository ServerRoleRepositoryAsync { get; }
            ScopeRepository<T> RepositoryAsync<T>() where T : class, new();
            void SaveChanges();
        }

        private sealed class ListScope : IUnitOfWorkScope
        {
            private readonly UnitOfWorkScope _scope;

            public ListScope(UnitOfWorkScope scope)
            {
                _scope = scope;
                DistributionListRepositoryAsync = new DistributionListRepository(scope);
                DomainRepositoryAsync = new DomainRepository(scope);
                UserRepositoryAsync = new UserRepository(scope);
                ServerRoleRepositoryAsync = new ServerRoleRepository(scope);
            }

            public DistributionListRepository DistributionListRepositoryAsync { get; }
            public DomainRepository DomainRepositoryAsync { get; }
            public UserRepository UserRepositoryAsync { get; }
            public ServerRoleRepository ServerRoleRepositoryAsync { get; }

            public ScopeRepository<T> RepositoryAsync<T>() where T : class, new()
            {
                return new ScopeRepository<T>(_scope.Repository<T>());
            }

            public void SaveChanges()
            {
                _scope.SaveChanges();
            }

            public void Dispose()
            {
                _scope.Dispose();
            }
        }

        /// <summary>
        /// An entity's table in the unit of work: queried (Query().Get()) and written (Create).
        /// </summary>
        private sealed class ScopeRepository<T> where T : class, new()
        {
            private readonly Repository<T> _repository;

            public ScopeRepository(Repository<T> repository)
            {
                _repository = repository;
            }

            public ScopeQuery<T> Query()
            {
                return new ScopeQuery<T>(_repository);
            }

            public T Create(T entity)
            {
                return _repository.Insert(entity);
            }
        }

        private sealed class ScopeQuery<T> where T : class, new()
        {
            private readonly Repository<T> _repository;

            public ScopeQuery(Repository<T> repository)
            {
                _repository = repository;
            }

            public IEnumerable<T> Get()
            {
                return _repository.GetAll();
            }
        }

        #endregion

        #region Repositories

        /// <summary>
        /// The Office 365 organizations' distribution lists (office365distributionlist), as their DTOs: each with its
        /// organization, which is its endpoint (its tenant), its service and its server role.
        /// </summary>
        private sealed class DistributionListRepository
        {
            private readonly UnitOfWorkScope _scope;

            public DistributionListRepository(UnitOfWorkScope scope)
            {
                _scope = scope;
            }

            /// <summary>
            /// The lists of the search's organization whose name or address has the search's parts (SearchFilter: the
            /// start of the name or address), by name (SortOrder desc: backwards), a page at a time.
            /// </summary>
            public List<ExchangeDistributionListDto> GetAllExchangeDistributionLists(ExchangeDistributionListSearchDto search)
            {
                var organization = _scope.Repository<Organization>().GetById(search.OrganizationId);
                var rows = _scope.Repository<Office365DistributionList>()
                    .Where(l => l.OrganizationId == search.OrganizationId
                                && Has(l.DisplayName, search.DisplayName) && Has(l.EmailAddress, search.EmailAddress)
                                && (string.IsNullOrEmpty(search.SearchFilter) || Starts(l.DisplayName, search.SearchFilter) || Starts(l.EmailAddress, search.SearchFilter)));
                rows = string.Equals(search.SortOrder, "desc", StringComparison.OrdinalIgnoreCase)
                    ? rows.OrderByDescending(l => l.DisplayName, StringComparer.OrdinalIgnoreCase)
                    : rows.OrderBy(l => l.DisplayName, StringComparer.OrdinalIgnoreCase);
                if (search.PageSize > 0)
                    rows = rows.Skip((Math.Max(search.CurrentPage, 1) - 1) * search.PageSize).Take(search.PageSize);
                return rows.Select(l => ToDto(l, organization)).ToList();
            }

            /// <summary>
            /// The list of that id; null when there is none.
            /// </summary>
            public ExchangeDistributionListDto GetExchangeDistributionListDetails(int listId)
            {
                var row = _scope.Repository<Office365DistributionList>().GetById(listId);
                return row == null ? null : ToDto(row, _scope.Repository<Organization>().GetById(row.OrganizationId));
            }

            private static bool Has(string value, string part)
            {
                return string.IsNullOrEmpty(part) || (value ?? string.Empty).IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
            }

            private static bool Starts(string value, string start)
            {
                return (value ?? string.Empty).StartsWith(start, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// An organization's email domains (exchangemaildomain).
        /// </summary>
        private sealed class DomainRepository
        {
            private readonly UnitOfWorkScope _scope;

            public DomainRepository(UnitOfWorkScope scope)
            {
                _scope = scope;
            }

            /// <summary>
            /// The organization's domain of that name; null when it has none.
            /// </summary>
            public ExchangeDomainInfo GetExchangeOrgDomainDetails(string domain, int exchangeOrgId)
            {
                var found = _scope.Repository<ExchangeMailDomain>()
                    .FirstOrDefault(d => d.OrganizationId == exchangeOrgId && string.Equals(d.MailDomain, domain, StringComparison.OrdinalIgnoreCase));
                return found == null ? null : new ExchangeDomainInfo
                {
                    MailDomainId = found.MailDomainId, MailDomain = found.MailDomain, OrganizationId = found.OrganizationId,
                    OrganizationName = found.OrganizationName, IsPrimary = found.IsPrimary, IsVerified = found.IsVerified
                };
            }
        }

        /// <summary>
        /// The Office 365 organizations' users (o365user).
        /// </summary>
        private sealed class UserRepository
        {
            private readonly UnitOfWorkScope _scope;

            public UserRepository(UnitOfWorkScope scope)
            {
                _scope = scope;
            }

            /// <summary>
            /// The user of that address (user principal name); null when there is none.
            /// </summary>
            public ExchangeUserDto GetExchangeUserDetails(string emailAddress)
            {
                var user = _scope.Repository<O365User>().FirstOrDefault(u => string.Equals(u.UserPrincipalName, emailAddress, StringComparison.OrdinalIgnoreCase));
                return user == null ? null : new ExchangeUserDto { UserDN = user.UserPrincipalName, EmailAddress = user.UserPrincipalName, OrganizationId = user.OrganizationId };
            }
        }

        /// <summary>
        /// The server roles (serverroles) the lists' organizations are provisioned on.
        /// </summary>
        private sealed class ServerRoleRepository
        {
            private readonly UnitOfWorkScope _scope;

            public ServerRoleRepository(UnitOfWorkScope scope)
            {
                _scope = scope;
            }

            public DAL.Entities.ServerRoles GetServerRoleById(int serverRoleId)
            {
                return _scope.Repository<DAL.Entities.ServerRoles>().GetById(serverRoleId);
            }
        }

        /// <summary>
        /// A list's row as its DTO: its organization is its endpoint and service, its organization's server role its
        /// role; its tenant names it by its address.
        /// </summary>
        private static ExchangeDistributionListDto ToDto(Office365DistributionList row, Organization organization)
        {
            return new ExchangeDistributionListDto
            {
                ExchangeDistributionListId = row.Office365DistributionListId,
                OrganizationId = row.OrganizationId,
                OrganizationName = organization?.SystemName,
                OrganizationMSOLId = organization?.OrganizationMSOLId,
                OwnerId = row.OwnerId,
                DisplayName = row.DisplayName,
                Alias = row.Alias,
                EmailAddress = row.EmailAddress,
                MailNickname = row.Alias,
                Domain = row.EmailAddress?.Split('@').Last(),
                ListAdmin = row.ListAdmin,
                AlfrescoId = row.ObjectId,
                EndpointId = row.OrganizationId,
                ExchangeServiceId = row.OrganizationId,
                ExchangeOrganization = organization?.SystemName,
                ExchangeOrgName = organization?.SystemName,
                HadoopRoleId = organization?.ServerRoleId,
                IsSuccess = true
            };
        }

        #endregion
    }

    /// <summary>
    /// An organization's email domain as the domain lookups answer it.
    /// </summary>
    public class ExchangeDomainInfo
    {
        public int MailDomainId { get; set; }
        public string MailDomain { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public bool IsPrimary { get; set; }
        public bool IsVerified { get; set; }
    }

    /// <summary>
    /// A user of an Office 365 organization: its identity in the tenant (UserDN) and address.
    /// </summary>
    public class ExchangeUserDto
    {
        public string UserDN { get; set; }
        public string EmailAddress { get; set; }
        public int OrganizationId { get; set; }
    }

    /// <summary>
    /// Recipients of an Office 365 organization's tenant.
    /// </summary>
    public static class ExchangeRecipientsHelper
    {
        /// <summary>
        /// The identity of the recipient of that address in the organization (by its system name): a user's principal
        /// name, a distribution list's address; null when the organization has no such recipient.
        /// </summary>
        public static string EnsureExchagneRecipientExists(Interfaces.IEndpointsTransaction endpoints, string domain, string exchangeOrganization, string emailAddress)
        {
            var endpoint = endpoints?.GetEndpoint(-1, exchangeOrganization);
            if (endpoint == null || string.IsNullOrWhiteSpace(emailAddress))
                return null;
            using (var scope = new UnitOfWorkScope(true))
            {
                var organization = scope.Repository<Organization>().FirstOrDefault(o => o.IsO365Organization && string.Equals(o.SystemName, exchangeOrganization, StringComparison.OrdinalIgnoreCase));
                if (organization == null)
                    return null;
                var user = scope.Repository<O365User>().FirstOrDefault(u => u.OrganizationId == organization.OrganizationId && string.Equals(u.UserPrincipalName, emailAddress, StringComparison.OrdinalIgnoreCase));
                if (user != null)
                    return user.UserPrincipalName;
                return scope.Repository<Office365DistributionList>().FirstOrDefault(l => l.OrganizationId == organization.OrganizationId && string.Equals(l.EmailAddress, emailAddress, StringComparison.OrdinalIgnoreCase))?.EmailAddress;
            }
        }
    }
}
