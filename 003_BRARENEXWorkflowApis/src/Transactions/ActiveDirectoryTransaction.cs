using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.ActiveDirectory;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.ActiveDirectory;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The domain controllers the panel works with: their organizational units and domain
    /// controllers as the agent on them answers, and the trusted Active Directories (a domain
    /// controller, its account and root OU, and the organizations that use it).
    /// </summary>
    public partial class ActiveDirectoryTransaction : TransactionBase, IActiveDirectoryTransaction
    {
        private IEndpointsTransaction _endpoints;

        /// <summary>
        /// Gets or sets the Endpoint transaction.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }

        #region Organizational units

        /// <summary>
        /// The OUs right under the parent OU (the root OU when none is given) on the domain
        /// controller the settings name.
        /// </summary>
        public OrganizationalUnitListDto GetChildOUs(ExchangeSettingsDto exchangeSettingsDto, string parentOu)
        {
            var settings = Settings(exchangeSettingsDto);
            return OusOf(Endpoints.GetActiveDirectoryEndpoint(exchangeSettingsDto.ServerIp).GetChildOUs(settings, parentOu), 0, null);
        }

        public StatusDto CheckADConnectivity(ExchangeSettingsDto exchangeSettingsDto)
        {
            var connected = Endpoints.GetActiveDirectoryEndpoint(exchangeSettingsDto.ServerIp).CheckADConnectivity(Settings(exchangeSettingsDto));
            return new StatusDto { IsSuccess = connected != null && connected.IsSucceed, Message = connected?.StatusMessage };
        }

        /// <summary>
        /// The distinguished name of the domain (in Message).
        /// </summary>
        public StatusDto GetADDomainDN(ExchangeSettingsDto exchangeSettingsDto)
        {
            var dn = Endpoints.GetActiveDirectoryEndpoint(exchangeSettingsDto.ServerIp).GetADDomainDN(Settings(exchangeSettingsDto));
            return new StatusDto { IsSuccess = !string.IsNullOrEmpty(dn?.DistinguishedName), Message = dn?.DistinguishedName };
        }

        /// <summary>
        /// The sub-OUs of the owner's organization (right under its OU); null for an organization
        /// the owner does not hold.
        /// </summary>
        public OrganizationalUnitListDto GetSubOUs(int organizationId, int ownerId)
        {
            var organization = Organization(organizationId);
            if (organization == null || (ownerId != 0 && organization.OwnerId != ownerId))
            {
                return null;
            }
            return GetChildOUs(new OrganizationalUnitDto { OrganizationId = organizationId, OwnerId = organization.OwnerId, Path = organization.OUPath, RoleName = organization.RoleName });
        }

        public DomainControllerListDto GetDomainControllers(ActiveDirectorySettingsDto adSettingsDto)
        {
            var settings = new ActiveDirectorySettingsPDto { DomainController = adSettingsDto.DomainController, AdminName = adSettingsDto.ADAdmin, AdminPassword = adSettingsDto.ADAdminPassword, RootOU = adSettingsDto.RootOrganizationalUnitPath };
            var controllers = Endpoints.GetActiveDirectoryEndpoint(adSettingsDto.ServerIp).GetDomainControllers(settings);
            return new DomainControllerListDto
            {
                IsSuccess = controllers != null,
                DomainControllers = (controllers?.DomainControllers ?? new List<string>()).Select(c => new DomainControllerDto { Name = c.Split('.')[0], Fqdn = c }).ToList()
            };
        }

        /// <summary>
        /// The OUs right under the path given (the organization's own OU when none is given), on
        /// the domain controller of the organization's role.
        /// </summary>
        public OrganizationalUnitListDto GetChildOUs(OrganizationalUnitDto organizationalUnitDto)
        {
            var organization = Organization(organizationalUnitDto.OrganizationId);
            if (organization == null)
            {
                return new OrganizationalUnitListDto { IsSuccess = false, Message = Messages.OrganizationNotFound, OrganizationalUnits = new List<OrganizationalUnitDto>() };
            }
            var role = ResolveType<IServersTransaction>().GetServerRoleDetails(organization.ServerRoleId);
            var directory = role?.ActiveDirectoryRoleSettings;
            var exchange = role?.ExchangeRoleSettings;
            if (directory == null && exchange == null)
            {
                throw new InvalidOperationException(Messages.NotAnActiveDirectoryRole);
            }
            var settings = new ActiveDirectorySettingsPDto
            {
                DomainController = directory?.DomainController ?? exchange.DomainController,
                AdminName = directory?.ADAdmin ?? exchange.DomainAdministrator,
                AdminPassword = directory?.ADAdminPassword ?? exchange.DomainPassword,
                RootOU = directory?.RootOu ?? exchange.RootOu
            };
            var endpoint = Endpoints.GetActiveDirectoryEndpoint(ResolveType<IServersTransaction>().GetServerDetails(role.ServerId));
            var parent = string.IsNullOrEmpty(organizationalUnitDto.Path) ? organization.OUPath : organizationalUnitDto.Path;
            return OusOf(endpoint.GetChildOUs(settings, parent), organization.OrganizationId, organizationalUnitDto.RoleName ?? organization.RoleName);
        }

        public OrganizationalUnitListDto GetActiveDirectoryChildOUs(OrganizationalUnitDto organizationalUnitDto)
        {
            return GetChildOUs(organizationalUnitDto);
        }

        #endregion

        #region Trusted Active Directories

        /// <summary>
        /// Keeps a trusted Active Directory; its display name is unique on its role.
        /// </summary>
        public ActiveDirectoryDto AddTrustedActiveDirectory(ActiveDirectoryDto activeDirectoryDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var trusts = scope.Repository<ActiveDirectoryTrust>();
                if (trusts.FirstOrDefault(t => !t.IsDeleted && t.ServerRoleId == activeDirectoryDto.ServerRoleId && string.Equals(t.DisplayName, activeDirectoryDto.DisplayName, StringComparison.OrdinalIgnoreCase)) != null)
                {
                    return Refuse(activeDirectoryDto, GlobalConstants.NAME_ALREADY_EXISTS, Messages.TrustExists);
                }
                var trust = new ActiveDirectoryTrust();
                Copy(activeDirectoryDto, trust);
                trust.AddedBy = activeDirectoryDto.AddedBy;
                trusts.Insert(trust);
                scope.Commit();
                return ToDto(trust);
            }
        }

        public ActiveDirectoryDto EditTrustedActiveDirectory(ActiveDirectoryDto activeDirectoryDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var trusts = scope.Repository<ActiveDirectoryTrust>();
                var trust = trusts.GetById(activeDirectoryDto.ActiveDirectoryTrustId);
                if (trust == null || trust.IsDeleted)
                {
                    return Refuse(activeDirectoryDto, GlobalConstants.OBJECT_NOT_FOUND, Messages.TrustNotFound);
                }
                if (trusts.FirstOrDefault(t => !t.IsDeleted && t.ActiveDirectoryTrustId != trust.ActiveDirectoryTrustId && t.ServerRoleId == activeDirectoryDto.ServerRoleId
                                               && string.Equals(t.DisplayName, activeDirectoryDto.DisplayName, StringComparison.OrdinalIgnoreCase)) != null)
                {
                    return Refuse(activeDirectoryDto, GlobalConstants.NAME_ALREADY_EXISTS, Messages.TrustExists);
                }
                Copy(activeDirectoryDto, trust);
                trusts.Update(trust);
                scope.Commit();
                return ToDto(trust);
            }
        }

        public ActiveDirectoryListDto GetAllTrustedActiveDirectories(ActiveDirectorySearchDto searchDetails)
        {
            searchDetails = searchDetails ?? new ActiveDirectorySearchDto();
            using (var scope = new UnitOfWorkScope())
            {
                var trusts = scope.Repository<ActiveDirectoryTrust>().GetAll()
                    .Where(t => !t.IsDeleted && (searchDetails.ServerRoleId == 0 || t.ServerRoleId == searchDetails.ServerRoleId)
                                && (searchDetails.OrganizationId == 0 || OrganizationIds(t).Contains(searchDetails.OrganizationId)))
                    .OrderBy(t => t.DisplayName, StringComparer.OrdinalIgnoreCase).Select(ToDto).ToList();
                return new ActiveDirectoryListDto { ActiveDirectoryList = trusts, TotalRecords = trusts.Count };
            }
        }

        public ActiveDirectoryDto GetTrustedActiveDirectoryDetails(int adTrustId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var trust = scope.Repository<ActiveDirectoryTrust>().GetById(adTrustId);
                return trust == null || trust.IsDeleted ? null : ToDto(trust);
            }
        }

        /// <summary>
        /// Deletes a trust no organization uses any more.
        /// </summary>
        public StatusDto DeleteTrustedActiveDirectory(int adTrustId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var trust = scope.Repository<ActiveDirectoryTrust>().GetById(adTrustId);
                if (trust == null || trust.IsDeleted)
                {
                    return new StatusDto { IsSuccess = false, ErrorCode = GlobalConstants.OBJECT_NOT_FOUND, Message = Messages.TrustNotFound };
                }
                if (OrganizationIds(trust).Any())
                {
                    return new StatusDto { IsSuccess = false, ErrorCode = GlobalConstants.USED_IN_ANOTHER_TABLE, Message = Messages.TrustInUse };
                }
                scope.Repository<ActiveDirectoryTrust>().Delete(trust);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        /// <summary>
        /// The organizations that use the trust.
        /// </summary>
        public ActiveDirectoryTrustOrganizationListDto GetActiveDirectoryTrustOrganizations(int adTrustId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var trust = scope.Repository<ActiveDirectoryTrust>().GetById(adTrustId);
                if (trust == null || trust.IsDeleted)
                {
                    return null;
                }
                var organizations = OrganizationIds(trust).Select(id => scope.Repository<Organization>().GetById(id)).Where(o => o != null)
                    .Select(o => new ActiveDirectoryTrustOrganizationDto { OrganizationId = o.OrganizationId, OrganizationName = o.SystemName }).ToList();
                return new ActiveDirectoryTrustOrganizationListDto { ActiveDirectoryTrustId = adTrustId, Organizations = organizations, TotalRecords = organizations.Count };
            }
        }

        /// <summary>
        /// Sets the organizations that use the trust to those given.
        /// </summary>
        public StatusDto AddRemoveTrustOrganizations(ActiveDirectoryTrustOrganizationListDto trustOrganizationList)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var trust = scope.Repository<ActiveDirectoryTrust>().GetById(trustOrganizationList.ActiveDirectoryTrustId);
                if (trust == null || trust.IsDeleted)
                {
                    return new StatusDto { IsSuccess = false, ErrorCode = GlobalConstants.OBJECT_NOT_FOUND, Message = Messages.TrustNotFound };
                }
                var ids = (trustOrganizationList.Organizations ?? new List<ActiveDirectoryTrustOrganizationDto>()).Select(o => o.OrganizationId)
                    .Where(id => scope.Repository<Organization>().GetById(id) != null).Distinct().ToList();
                trust.OrganizationList = string.Join(",", ids);
                trust.OrganizationCount = ids.Count;
                scope.Repository<ActiveDirectoryTrust>().Update(trust);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        #endregion

        #region Private Methods

        private static ActiveDirectorySettingsPDto Settings(ExchangeSettingsDto exchangeSettingsDto)
        {
            return new ActiveDirectorySettingsPDto
            {
                DomainController = exchangeSettingsDto.DomainController,
                AdminName = exchangeSettingsDto.ADAdmin ?? exchangeSettingsDto.User,
                AdminPassword = exchangeSettingsDto.ADPassword ?? exchangeSettingsDto.Password,
                RootOU = exchangeSettingsDto.ParentOU
            };
        }

        private static OrganizationalUnitListDto OusOf(OrganizationalUnitListPDto ous, int organizationId, string roleName)
        {
            return new OrganizationalUnitListDto
            {
                IsSuccess = ous != null,
                OrganizationalUnits = (ous?.OrganizationalUnits ?? new List<string>())
                    .Select(ou => new OrganizationalUnitDto { OrganizationId = organizationId, Name = ou.Split(',')[0].Substring(ou.IndexOf('=') + 1), Path = ou, RoleName = roleName }).ToList()
            };
        }

        private static Organization Organization(int organizationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<Organization>().GetById(organizationId);
            }
        }

        private static List<int> OrganizationIds(ActiveDirectoryTrust trust)
        {
            return (trust.OrganizationList ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        }

        private static void Copy(ActiveDirectoryDto dto, ActiveDirectoryTrust trust)
        {
            trust.ServerRoleId = dto.ServerRoleId;
            trust.OrganizationId = dto.OrganizationId;
            trust.DisplayName = dto.DisplayName;
            trust.DomainController = dto.DomainController;
            trust.ADAdmin = dto.ADAdmin;
            trust.ADAdminPassword = dto.ADAdminPassword;
            trust.RootOU = dto.RootOU;
            trust.ServerIp = dto.ServerIp;
            trust.ServerName = dto.ServerName;
        }

        private static ActiveDirectoryDto ToDto(ActiveDirectoryTrust trust)
        {
            return new ActiveDirectoryDto
            {
                IsSuccess = true,
                ActiveDirectoryTrustId = trust.ActiveDirectoryTrustId,
                ServerRoleId = trust.ServerRoleId,
                OrganizationId = trust.OrganizationId,
                DisplayName = trust.DisplayName,
                DomainController = trust.DomainController,
                ADAdmin = trust.ADAdmin,
                RootOU = trust.RootOU,
                ServerIp = trust.ServerIp,
                ServerName = trust.ServerName,
                AddedBy = trust.AddedBy,
                OrganizationCount = trust.OrganizationCount
            };
        }

        private static ActiveDirectoryDto Refuse(ActiveDirectoryDto dto, string code, string message)
        {
            dto.IsSuccess = false;
            dto.ErrorCode = code;
            dto.Message = message;
            return dto;
        }

        #endregion
    }
}
