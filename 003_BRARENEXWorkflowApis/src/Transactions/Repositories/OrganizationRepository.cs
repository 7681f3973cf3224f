using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using ServiceProvider = BRARENEX.Workflow.Services.ServiceProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The organizations table on a unit of work: an organization as the routes give it (its
    /// recipients counted), a page of the owner's organizations, and where one stands on its server.
    /// </summary>
    public class OrganizationRepository : Repository<Organization>, IOrganizationRepository
    {
        // the organization's own status ("Active") is not the answer's status text
        private static readonly IMapper _mapper = new MapperConfiguration(cfg => cfg.CreateMap<Organization, OrganizationDto>().ForMember(d => d.Status, o => o.Ignore())).CreateMapper();
        private readonly UnitOfWorkScope _scope;

        public OrganizationRepository(UnitOfWorkScope scope) : base(scope)
        {
            _scope = scope;
        }

        /// <summary>
        /// The organizations that match, each with its plans (its owner's plans named after it).
        /// </summary>
        public IEnumerable<Organization> GetAll(Expression<Func<Organization, bool>> predicate)
        {
            var organizations = Where(predicate).ToList();
            foreach (var organization in organizations)
            {
                organization.Plans = _scope.Repository<Plan>().Where(p => p.OwnerId == organization.OwnerId && p.SystemName == organization.Name).ToList();
            }
            return organizations;
        }

        public OrganizationsDto SearchOrganizations(OrganizationSearchDto orgSearch)
        {
            var organizations = GetAll()
                .Where(o => (orgSearch.OwnerId == 0 || o.OwnerId == orgSearch.OwnerId)
                            && (orgSearch.OrganizationId == 0 || o.OrganizationId == orgSearch.OrganizationId)
                            && (orgSearch.ServerRoleId == 0 || o.ServerRoleId == orgSearch.ServerRoleId)
                            && (string.IsNullOrEmpty(orgSearch.RoleName) || string.Equals(o.RoleName, orgSearch.RoleName, StringComparison.OrdinalIgnoreCase))
                            && OrganizationTransaction.Matches(o.SystemName, orgSearch.SystemName) && OrganizationTransaction.Matches(o.OwnerName, orgSearch.OwnerName)
                            && OrganizationTransaction.Matches(o.ServerName, orgSearch.ServerName))
                .OrderBy(o => o.SystemName, StringComparer.OrdinalIgnoreCase).ToList();
            var skip = orgSearch.PageSize > 0 ? (Math.Max(orgSearch.CurrentPage, 1) - 1) * orgSearch.PageSize : 0;
            var page = orgSearch.PageSize > 0 ? organizations.Skip(skip).Take(orgSearch.PageSize) : organizations;
            return new OrganizationsDto { IsSuccess = true, Organizations = page.Select(ToDto).ToList(), TotalRecords = organizations.Count };
        }

        public OrganizationDto GetOrganizationDetails(int organizationId)
        {
            return GetOrganizationDetails(organizationId, null);
        }

        /// <summary>
        /// The organization, of that role kind when one is named; null when there is no such one.
        /// </summary>
        public OrganizationDto GetOrganizationDetails(int organizationId, string roleName)
        {
            var organization = GetById(organizationId);
            if (organization == null || (!string.IsNullOrEmpty(roleName) && !string.Equals(organization.RoleName, roleName, StringComparison.OrdinalIgnoreCase)))
            {
                return null;
            }
            return ToDto(organization);
        }

        /// <summary>
        /// The organization made under that name (its OU, else its system name), or null.
        /// </summary>
        public OrganizationDto GetOrganizationRecipients(string organizationName)
        {
            var organization = GetAll().FirstOrDefault(o => o.OUPath == organizationName) ?? GetAll().FirstOrDefault(o => o.SystemName == organizationName);
            return organization == null ? null : ToDto(organization);
        }

        /// <summary>
        /// Saves the organization (a new one when it has no id yet), named after its owner and its
        /// role's server; the organization as saved.
        /// </summary>
        public Organization AddUpdateOrganization(Organization organization)
        {
            organization.SystemName = organization.SystemName ?? organization.Name;
            organization.OwnerName = organization.OwnerName ?? _scope.Repository<User>().GetById(organization.OwnerId)?.UserName;
            if (organization.ServerName == null)
            {
                var role = _scope.Repository<ServerRoles>().GetById(organization.ServerRoleId);
                organization.ServerName = role == null ? null : _scope.Repository<Servers>().GetById(role.ServerId)?.Name;
            }
            if (organization.OrganizationId == 0)
            {
                Insert(organization);
            }
            else
            {
                Update(organization);
            }
            return organization;
        }

        /// <summary>
        /// A page of the plan's user licences: the resources the plan gives, with their quantities.
        /// </summary>
        public CloudUsersDto SearchUserPlans(UserPlanSearchDto search, bool activeOnly, int userId)
        {
            var licences = _scope.Repository<PlanResource>().Where(r => r.PlanId == search.PlanId).OrderBy(r => r.PlanResourceId)
                .Skip((Math.Max(search.PageId, 1) - 1) * search.PageSize).Take(search.PageSize)
                .Select(r => new UserLicenseDto { ResourceId = r.ResourceId, SystemName = r.SystemName, DisplayName = r.DisplayName, Quantity = r.Quantity });
            return new CloudUsersDto { userLicenses = licences.ToList() };
        }

        #region Office 365

        /// <summary>
        /// The Office 365 organizations (tenants) of the owner sought, on the role when one is named.
        /// </summary>
        public O365OrganizationsDto SearchO365Organizations(O365OrganizationSearchDto orgSearch, int serverRoleId)
        {
            // build the query to serach the organisations
            var organizations = Where(o => o.IsO365Organization && (serverRoleId == 0 || o.ServerRoleId == serverRoleId)
                    && (orgSearch.OwnerId == 0 || o.OwnerId == orgSearch.OwnerId)
                    && OrganizationTransaction.Matches(o.SystemName, orgSearch.SystemName) && OrganizationTransaction.Matches(o.Name, orgSearch.Companyname))
                .OrderBy(o => o.SystemName).ToList();
            return new O365OrganizationsDto
            {
                IsSuccess = true,
                Organizations = organizations.Select(o => OrganizationTransaction.ToO365Dto(_scope, o)).ToList(),
                TotalRecords = organizations.Count
            };
        }

        public O365OrganizationDto GetO365OrganizationDetails(int organizationId)
        {
            var organization = OrganizationTransaction.Office365Organization(_scope, organizationId);
            return organization == null ? OrganizationTransaction.Refuse(new O365OrganizationDto(), Messages.OrganizationNotFound) : OrganizationTransaction.ToO365Dto(_scope, organization);
        }

        /// <summary>
        /// The offers of the category sold: those kept (saved from the offers page), then those of the catalogue
        /// Office 365 gives the partner account of the role that are not kept.
        /// </summary>
        public Office365OffersDto SearchO365Offers(string category, int serverRoleId)
        {
            var catalogue = Catalogue(category, serverRoleId);
            var kept = _scope.Repository<O365Offer>().Where(k => string.IsNullOrEmpty(category) || k.Category == category).OrderBy(k => k.Name).ToList();
            return new Office365OffersDto
            {
                IsSuccess = catalogue != null,
                Offers = kept.Select(k => new Office365OfferDto
                {
                    OfferId = k.OfferId,
                    Name = k.Name,
                    Description = k.Description,
                    Category = k.Category,
                    SupportedBillingCycles = string.IsNullOrEmpty(k.BillingCycle) ? new List<string>() : new List<string> { k.BillingCycle },
                    MaxQuantity = k.MaxQuantity,
                    IsUsageBased = k.IsUsageBased,
                    ResourceId = k.ResourceId
                }).Concat((catalogue ?? new List<Office365OfferDto>()).Where(o => !kept.Any(k => k.OfferId == o.OfferId))).ToList()
            };
        }

        /// <summary>
        /// The offers of the category Office 365 gives the partner account of the role; null when it answers none.
        /// </summary>
        private static List<Office365OfferDto> Catalogue(string category, int serverRoleId)
        {
            var settings = new Office365CspSettingsPDto();
            var offers = Office365Of(serverRoleId, settings).GetOffers(new Office365GetOfferPDto { Settings = settings, Category = category });
            return offers == null ? null : (offers.Offers ?? new List<Office365OfferPDto>()).Select(o => new Office365OfferDto
            {
                OfferId = o.OfferId,
                Name = o.Name,
                Description = o.Description,
                Category = o.Category,
                SupportedBillingCycles = o.SupportedBillingCycles ?? new List<string>(),
                MaxQuantity = o.MaxQuantity,
                IsUsageBased = o.IsUsageBased
            }).ToList();
        }

        /// <summary>
        /// The billing cycle of each offer kept becomes the first that Office 365 supports for it now.
        /// </summary>
        public StatusDto UpdateO365OffersBillingCycle(string category, int serverRoleId)
        {
            var offers = Catalogue(category, serverRoleId) ?? new List<Office365OfferDto>();
            foreach (var kept in _scope.Repository<O365Offer>().Where(k => offers.Any(o => o.OfferId == k.OfferId)).ToList())
            {
                kept.BillingCycle = offers.First(o => o.OfferId == kept.OfferId).SupportedBillingCycles.FirstOrDefault();
                _scope.Repository<O365Offer>().Update(kept);
            }
            _scope.Commit();
            return new StatusDto { IsSuccess = true, Message = Messages.UpdatedSuccessfully };
        }

        /// <summary>
        /// The partners of the role's partner account.
        /// </summary>
        public Office365PartnerListDto GetPartners(int serverRoleId)
        {
            var settings = new Office365CspSettingsPDto();
            var partners = Office365Of(serverRoleId, settings).GetPartners(settings);
            return new Office365PartnerListDto
            {
                IsSuccess = partners != null,
                Partners = (partners?.Partners ?? new List<Office365PartnerMpnProfile>())
                    .Select(p => new Office365PartnerDto { Id = p.Id, MpnId = p.MpnId, Name = p.PartnerName, Location = p.Location, RelationshipType = p.RelationshipType, State = p.State }).ToList()
            };
        }

        public Office365PartnerMpnProfileDto GetPartnerByMpnId(int serverRoleId, string mpnId)
        {
            var settings = new Office365CspSettingsPDto();
            var partner = Office365Of(serverRoleId, settings).GetPartnerByMpnId(new Office365PartnerMpnProfile { Settings = settings, MpnId = mpnId });
            return partner == null
                ? OrganizationTransaction.Refuse(new Office365PartnerMpnProfileDto { ServerRoleId = serverRoleId, MpnId = mpnId }, Messages.Office365PartnerNotFound)
                : new Office365PartnerMpnProfileDto { IsSuccess = true, ServerRoleId = serverRoleId, MpnId = partner.MpnId, PartnerName = partner.PartnerName };
        }

        /// <summary>
        /// The URL a customer accepts the reseller relationship of the role's partner account at.
        /// </summary>
        public O365ResellerRelationshipUrlDto GetResellerRelationshipUrl(int serverRoleId)
        {
            var settings = new Office365CspSettingsPDto();
            var url = Office365Of(serverRoleId, settings).GetRelationshipRequestUrl(settings);
            return new O365ResellerRelationshipUrlDto { IsSuccess = url != null, RelationshipUrl = url?.Url };
        }

        /// <summary>
        /// The Office 365 endpoint of the role's server, with the role's partner account in the settings given.
        /// </summary>
        private static IOffice365Endpoint Office365Of(int serverRoleId, Office365CspSettingsPDto settings)
        {
            IErrorLogTransaction logger = null;
            var servers = ServiceProvider.Create(nameof(OrganizationRepository), ref logger).Resolve<IServersTransaction>();
            return OrganizationTransaction.Office365Of(servers, new EndpointsTransaction(), serverRoleId == 0 ? FirstOffice365Role(servers) : servers.GetServerRoleDetails(serverRoleId), settings);
        }

        /// <summary>
        /// No role named (the panel's offers and reseller relationship pages name none): the first Office 365 role
        /// that holds its partner account; null when none does.
        /// </summary>
        private static Models.ServerRoles.ServerRoleDto FirstOffice365Role(IServersTransaction servers)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<ServerRoles>().Where(r => r.RoleId == (int)BRARENEX.Common.Constants.ServerRoles.Office365).OrderBy(r => r.ServerRoleId).ToList()
                    .Select(r => servers.GetServerRoleDetails(r.ServerRoleId)).FirstOrDefault(r => r?.Office365ServerSettings != null);
            }
        }

        #endregion

        /// <summary>
        /// The organization as the routes give it, with the recipients it holds counted.
        /// </summary>
        private OrganizationDto ToDto(Organization organization)
        {
            var dto = _mapper.Map<OrganizationDto>(organization);
            dto.Provider = organization.RoleName;
            dto.OWAAccess = "Yes";
            var mailboxes = _scope.Repository<ExgMailbox>().Where(m => m.OrganizationId == organization.OrganizationId).ToList();
            dto.TotalMailboxes = mailboxes.Count(m => !OrganizationTransaction.IsResourceMailbox(m.MailboxType));
            var directoryObjects = _scope.Repository<ActiveDirectoryObject>().Where(o => o.OrganizationId == organization.OrganizationId).Select(o => o.ActiveDirectoryObjectType).ToList();
            dto.TotalAdUsers = directoryObjects.Count(t => t == ActiveDirectoryObjectTransaction.UserType);
            dto.TotalAdContacts = directoryObjects.Count(t => t == ActiveDirectoryObjectTransaction.ContactType);
            dto.TotalAdGroups = directoryObjects.Count(t => t == ActiveDirectoryObjectTransaction.GroupType);
            dto.OUPath = organization.OUPath;
            dto.CreationLog = organization.OUPath ?? organization.SystemName;
            // the way to it on the server of its role; none for an organization no server holds (SharePoint, Skype)
            if (string.Equals(organization.RoleName, OrganizationTransaction.ActiveDirectoryRole, StringComparison.OrdinalIgnoreCase)
                || string.Equals(organization.RoleName, OrganizationTransaction.ExchangeRole, StringComparison.OrdinalIgnoreCase))
            {
                dto.Credentials = new OrganizationCredentialsDto
                {
                    ServerRoleId = organization.ServerRoleId, RoleName = organization.RoleName, OrganizationName = organization.SystemName,
                    OUPath = organization.OUPath, DomainName = organization.OrganizationSuffix, DefaultDomain = organization.DefaultDomain
                };
            }
            dto.IsSuccess = true;
            return dto;
        }
    }

    /// <summary>
    /// The users table for OrganizationTransaction.
    /// </summary>
    public class APIUserRepository : Repository<User>, IAPIUserRepository
    {
        public APIUserRepository(UnitOfWorkScope scope) : base(scope)
        {
        }
    }

    /// <summary>
    /// The plans table for OrganizationTransaction.
    /// </summary>
    public class PlanRepository : Repository<Plan>, IPlanRepository
    {
        public PlanRepository(UnitOfWorkScope scope) : base(scope)
        {
        }
    }

    /// <summary>
    /// The Active Directory users and groups kept for an organization, as recipients.
    /// </summary>
    public class ExchangeServerRepository : IExchangeServerRepository
    {
        private readonly UnitOfWorkScope _scope;

        public ExchangeServerRepository(UnitOfWorkScope scope)
        {
            _scope = scope;
        }

        public OrganizationDto GetOrganizationRecipients(string organizationName)
        {
            return new OrganizationRepository(_scope).GetOrganizationRecipients(organizationName);
        }

        public OrganizationDto GetOrganizationRecipients(int organizationId)
        {
            return new OrganizationRepository(_scope).GetOrganizationDetails(organizationId);
        }

        public ExchangeRecipientListDto GetOrganizatonADUsersList(int organizationId, int serverProviderId, int activeDirectoryTrustId)
        {
            return Recipients(organizationId, ActiveDirectoryObjectTransaction.UserType, null);
        }

        public ExchangeRecipientListDto GetOrganizatonADGroupsList(OrganizationExistingRecipientsDto recipientsDto)
        {
            return Recipients(recipientsDto.OrganizationId, ActiveDirectoryObjectTransaction.GroupType, recipientsDto.Searchvalue);
        }

        private ExchangeRecipientListDto Recipients(int organizationId, int objectType, string search)
        {
            var recipients = _scope.Repository<ActiveDirectoryObject>().Where(o => o.OrganizationId == organizationId && o.ActiveDirectoryObjectType == objectType)
                .Select(o => new ExchangeRecipientDto { EmailAddress = objectType == ActiveDirectoryObjectTransaction.UserType ? o.UPN : o.Email, DisplayName = o.DisplayName })
                .Where(r => string.IsNullOrEmpty(search) || OrganizationTransaction.Matches(r.EmailAddress, search) || OrganizationTransaction.Matches(r.DisplayName, search))
                .OrderBy(r => r.DisplayName, StringComparer.OrdinalIgnoreCase).ToList();
            return new ExchangeRecipientListDto { IsSuccess = true, ExchangeRecipients = recipients };
        }
    }
}
