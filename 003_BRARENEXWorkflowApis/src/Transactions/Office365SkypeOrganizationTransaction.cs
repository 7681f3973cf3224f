namespace BRARENEX.Workflow.Apis.Transactions
{
    #region References

    using System;
    using System.Linq;
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.Office365;
    using BRARENEX.Provisioning.Endpoints.Interfaces;
    using DAL.Core;
    using DAL.Entities;
    using Models.Shared;
    using Models.Office365Skype;
    using Interfaces;
    using Resources;

    #endregion

    /// <summary>
    /// Contains All Transactions Related with Organization Office Services.
    /// </summary>
    public class Office365SkypeOrganizationTransaction : TransactionBase, IOffice365SkypeOrganizationTransaction
    {
        #region Properties

        private ILicenseTransaction _licenseTransaction;

        /// <summary>
        /// Gets or sets the license transaction.
        /// </summary>
        /// <value>
        /// The license transaction.
        /// </value>
        public ILicenseTransaction License
        {
            get
            {
                return _licenseTransaction;
            }
            set
            {
                _licenseTransaction = value;
            }
        }

        private IEndpointsTransaction _endpointsTransaction;

        /// <summary>
        /// Gets or sets the endpoints transaction.
        /// </summary>
        /// <value>
        /// The endpoints transaction.
        /// </value>
        public IEndpointsTransaction Endpoints
        {
            get
            {
                return _endpointsTransaction ?? (_endpointsTransaction = new EndpointsTransaction());
            }
            set
            {
                _endpointsTransaction = value;
            }
        }

        #endregion

        #region Skype Configurations

        /// <summary>
        /// Gets the office365 skype organization details.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>Returns Failure or Success.</returns>
        public Office365SkypeOrganizationDetailsDto GetOffice365SkypeOrganizationDetails(int organizationId)
        {
            var details = Tenant(organizationId, (endpoint, settings, customerId) => endpoint.GetSkypeTenantDetails(new SkypeOnlineSettingsPDto { Settings = settings, CustomerId = customerId }), out var organization);
            return new Office365SkypeOrganizationDetailsDto
            {
                IsSuccess = true,
                OrganizationName = organization.SystemName,
                TenantId = details.TenantId,
                DisplayName = details.DisplayName,
                Description = details.Description,
                ExperiencePolicy = details.ExperiencePolicy,
                IsMNC = details.IsMNC,
                RegistrarPool = details.RegistrarPool
            };
        }

        /// <summary>
        /// Updates the privacy configuration.
        /// </summary>
        /// <param name="privacyConfigDto">The privacy configuration dto.</param>
        /// <returns>
        /// Returns Failure or Success.
        /// </returns>
        public StatusDto UpdateOrganizationPrivacyConfiguration(SkypeOnlinePrivacyConfigDto privacyConfigDto)
        {
            return Status(Tenant(privacyConfigDto.OrganizationId, (endpoint, settings, customerId) => endpoint.UpdateTenantPrivacyConfiguration(new SkypeOnlinePrivacyConfigPDto
            {
                Settings = settings, CustomerId = customerId,
                EnablePrivacyMode = privacyConfigDto.EnablePrivacyMode,
                AutoInitiateContacts = privacyConfigDto.AutoInitiateContacts,
                PublishLocationDataDefault = privacyConfigDto.PublishLocationDataDefault,
                DisplayPublishedPhotoDefault = privacyConfigDto.DisplayPublishedPhotoDefault
            }), out _));
        }

        /// <summary>
        /// Updates the meeting configuration.
        /// </summary>
        /// <param name="meetingConfigDto">The meeting configuration dto.</param>
        /// <returns>
        /// Returns Failure or Success.
        /// </returns>
        public StatusDto UpdateOrganizationMeetingConfiguration(SkypeOnlineMeetingConfigDto meetingConfigDto)
        {
            return Status(Tenant(meetingConfigDto.OrganizationId, (endpoint, settings, customerId) => endpoint.UpdateTenantMeetingConfiguration(new SkypeOnlineMeetingConfigPDto
            {
                Settings = settings, CustomerId = customerId,
                AdmitAnonymousUsersByDefault = meetingConfigDto.AdmitAnonymousUsersByDefault,
                AssignedConferenceTypeByDefault = meetingConfigDto.AssignedConferenceTypeByDefault,
                CustomFooterText = meetingConfigDto.CustomFooterText,
                DesignateAsPresenter = meetingConfigDto.DesignateAsPresenter,
                EnableAssignedConferenceType = meetingConfigDto.EnableAssignedConferenceType,
                HelpUrl = meetingConfigDto.HelpUrl,
                LegalUrl = meetingConfigDto.LegalUrl,
                LogoUrl = meetingConfigDto.LogoUrl,
                PstnCallersBypassLobby = meetingConfigDto.PstnCallersBypassLobby,
                RequireRoomSystemsAuthorization = meetingConfigDto.RequireRoomSystemsAuthorization
            }), out _));
        }

        /// <summary>
        /// Updates the push notification configuration.
        /// </summary>
        /// <param name="notifyConfigDto">The notify configuration dto.</param>
        /// <returns>
        /// Returns Failure or Success.
        /// </returns>
        public StatusDto UpdateOrganizationPushNotificationConfiguration(SkypeOnlinePushNotificationConfigDto notifyConfigDto)
        {
            return Status(Tenant(notifyConfigDto.OrganizationId, (endpoint, settings, customerId) => endpoint.UpdateTenantPushNotificationServiceStatus(new SkypeOnlinePushNotificationConfigPDto
            {
                Settings = settings, CustomerId = customerId,
                EnableApplePushNotificationService = notifyConfigDto.EnableApplePushNotificationService,
                EnableMicrosoftPushNotificationService = notifyConfigDto.EnableMicrosoftPushNotificationService
            }), out _));
        }

        /// <summary>
        /// Gets the office365 skype organization privacy configuration.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns></returns>
        public SkypeOnlinePrivacyConfigDto GetOffice365SkypeOrganizationPrivacyConfiguration(int organizationId)
        {
            var config = Tenant(organizationId, (endpoint, settings, customerId) => endpoint.GetTenantPrivacyConfiguration(new SkypeOnlineSettingsPDto { Settings = settings, CustomerId = customerId }), out _);
            return new SkypeOnlinePrivacyConfigDto
            {
                IsSuccess = true,
                OrganizationId = organizationId,
                EnablePrivacyMode = config.EnablePrivacyMode,
                AutoInitiateContacts = config.AutoInitiateContacts,
                PublishLocationDataDefault = config.PublishLocationDataDefault,
                DisplayPublishedPhotoDefault = config.DisplayPublishedPhotoDefault
            };
        }

        /// <summary>
        /// Gets the office365 skype organization meeting configuration.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns></returns>
        public SkypeOnlineMeetingConfigDto GetOffice365SkypeOrganizationMeetingConfiguration(int organizationId)
        {
            var config = Tenant(organizationId, (endpoint, settings, customerId) => endpoint.GetTenantMeetingConfiguration(new SkypeOnlineSettingsPDto { Settings = settings, CustomerId = customerId }), out _);
            return new SkypeOnlineMeetingConfigDto
            {
                IsSuccess = true,
                OrganizationId = organizationId,
                AdmitAnonymousUsersByDefault = config.AdmitAnonymousUsersByDefault,
                AssignedConferenceTypeByDefault = config.AssignedConferenceTypeByDefault,
                CustomFooterText = config.CustomFooterText,
                DesignateAsPresenter = config.DesignateAsPresenter,
                EnableAssignedConferenceType = config.EnableAssignedConferenceType,
                HelpUrl = config.HelpUrl,
                LegalUrl = config.LegalUrl,
                LogoUrl = config.LogoUrl,
                PstnCallersBypassLobby = config.PstnCallersBypassLobby,
                RequireRoomSystemsAuthorization = config.RequireRoomSystemsAuthorization
            };
        }

        /// <summary>
        /// Gets the office365 skype organization push notificatio configuration.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns></returns>
        public SkypeOnlinePushNotificationConfigDto GetOffice365SkypeOrganizationPushNotificatioConfiguration(int organizationId)
        {
            var config = Tenant(organizationId, (endpoint, settings, customerId) => endpoint.GetTenantPushNotificationServiceStatus(new SkypeOnlineSettingsPDto { Settings = settings, CustomerId = customerId }), out _);
            return new SkypeOnlinePushNotificationConfigDto
            {
                IsSuccess = true,
                OrganizationId = organizationId,
                EnableApplePushNotificationService = config.EnableApplePushNotificationService,
                EnableMicrosoftPushNotificationService = config.EnableMicrosoftPushNotificationService
            };
        }

        /// <summary>
        /// Adds the allowed federated domain.
        /// </summary>
        /// <param name="federatedDomainDto">The federated domain dto.</param>
        /// <returns>Return Failure or Success.</returns>
        public StatusDto AddAllowedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto)
        {
            return Status(Tenant(federatedDomainDto.OrganizationId, (endpoint, settings, customerId) => endpoint.AddAllowedFederatedDomain(new SkypeOnlineFederatedDomainPDto
            {
                Settings = settings, CustomerId = customerId,
                FederatedDomainName = federatedDomainDto.FederatedDomainName
            }), out _));
        }

        /// <summary>
        /// Adds the blocked federated domain.
        /// </summary>
        /// <param name="federatedDomainDto">The federated domain dto.</param>
        /// <returns>Return Failure or Success.</returns>
        public StatusDto AddBlockedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto)
        {
            return Status(Tenant(federatedDomainDto.OrganizationId, (endpoint, settings, customerId) => endpoint.AddBlockedFederatedDomain(new SkypeOnlineFederatedDomainPDto
            {
                Settings = settings, CustomerId = customerId,
                FederatedDomainName = federatedDomainDto.FederatedDomainName
            }), out _));
        }

        /// <summary>
        /// Gets the allowed federated domains.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>Returns success or failure.</returns>
        public SkypeOnlineFederatedDomainListDto GetAllowedFederatedDomains(int organizationId)
        {
            var domains = Tenant(organizationId, (endpoint, settings, customerId) => endpoint.GetAllowedFederatedDomains(new SkypeOnlineSettingsPDto { Settings = settings, CustomerId = customerId }), out _);
            return new SkypeOnlineFederatedDomainListDto
            {
                IsSuccess = true,
                FederatedDomains = (domains?.FederatedDomains ?? new System.Collections.Generic.List<string>())
                    .Select(d => new SkypeOnlineFederatedDomainDto { OrganizationId = organizationId, FederatedDomainName = d }).ToList()
            };
        }

        /// <summary>
        /// Gets the blocked federated domains.
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>Returns success or failure.</returns>
        public SkypeOnlineFederatedDomainListDto GetBlockedFederatedDomains(int organizationId)
        {
            var domains = Tenant(organizationId, (endpoint, settings, customerId) => endpoint.GetBlockedFederatedDomains(new SkypeOnlineSettingsPDto { Settings = settings, CustomerId = customerId }), out _);
            return new SkypeOnlineFederatedDomainListDto
            {
                IsSuccess = true,
                FederatedDomains = (domains?.FederatedDomains ?? new System.Collections.Generic.List<string>())
                    .Select(d => new SkypeOnlineFederatedDomainDto { OrganizationId = organizationId, FederatedDomainName = d }).ToList()
            };
        }

        /// <summary>
        /// Removes the allowed federated domain.
        /// </summary>
        /// <param name="federatedDomainDto">The federated domain dto.</param>
        /// <returns>Returns success or failure.</returns>
        public StatusDto RemoveAllowedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto)
        {
            return Status(Tenant(federatedDomainDto.OrganizationId, (endpoint, settings, customerId) => endpoint.RemoveAllowedFederatedDomain(new SkypeOnlineFederatedDomainPDto
            {
                Settings = settings, CustomerId = customerId,
                FederatedDomainName = federatedDomainDto.FederatedDomainName
            }), out _));
        }

        /// <summary>
        /// Removes the blocked federated domain.
        /// </summary>
        /// <param name="federatedDomainDto">The federated domain dto.</param>
        /// <returns>Return Failure or Success.</returns>
        public StatusDto RemoveBlockedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto)
        {
            return Status(Tenant(federatedDomainDto.OrganizationId, (endpoint, settings, customerId) => endpoint.RemoveBlockedFederatedDomain(new SkypeOnlineFederatedDomainPDto
            {
                Settings = settings, CustomerId = customerId,
                FederatedDomainName = federatedDomainDto.FederatedDomainName
            }), out _));
        }

        /// <summary>
        /// Activate Or Deactivate Federation Settings.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns>Retuns Success or Failure</returns>
        public StatusDto UpdateFederationSettings(SkypeOnlineFederationSettingsDto settings)
        {
            return Status(Tenant(settings.OrganizationId, (endpoint, csp, customerId) => endpoint.UpdateFederationSettings(new SkypeOnlineFederationSettingsPDto
            {
                Settings = csp, CustomerId = customerId,
                AllowFederatedUsers = settings.AllowFederatedUsers,
                AllowPublicUsers = settings.AllowPublicUsers
            }), out _));
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Asks Office 365 about the Office 365 organization's tenant (its customer id), through the Office 365 endpoint of
        /// its role with the role's partner account.
        /// </summary>
        private T Tenant<T>(int organizationId, Func<IOffice365Endpoint, Office365CspSettingsPDto, string, T> call, out Organization organization)
        {
            using (var scope = new UnitOfWorkScope())
            {
                organization = scope.Repository<Organization>().GetById(organizationId);
            }
            if (organization == null || !organization.IsO365Organization)
                throw new InvalidOperationException(Messages.OrganizationNotFound);

            var servers = ResolveType<IServersTransaction>();
            var role = servers.GetServerRoleDetails(organization.ServerRoleId);
            var office365 = role?.Office365ServerSettings ?? throw new InvalidOperationException(Messages.Office365RoleNotFound);
            var settings = new Office365CspSettingsPDto
            {
                UserName = office365.CSPUserName,
                Password = office365.CSPUserPassword,
                ApplicationId = office365.ApplicationId,
                ApplicationSecret = office365.ApplicationSecret,
                ApplicationDomain = office365.ApplicationDomain,
                PartnerServiceApiRoot = office365.PartnerServiceApiRoot,
                DomainSuffix = office365.DomainSuffix
            };
            return call(Endpoints.GetOffice365Endpoint(servers.GetServerDetails(role.ServerId)), settings, organization.OrganizationMSOLId);
        }

        private static StatusDto Status(StatusPDto status)
        {
            return status != null && status.IsSucceed
                ? new StatusDto { IsSuccess = true, Message = Messages.UpdatedSuccessfully }
                : new StatusDto { IsSuccess = false, Message = status?.StatusMessage ?? Messages.Failure };
        }

        #endregion
    }
}
