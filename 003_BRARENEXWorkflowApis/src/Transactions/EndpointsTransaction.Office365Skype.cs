using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Office 365 Skype Online

        public void SkypeOnlinePrivacyConfiguration(SkypeOnlinePrivacyConfigDto privacyConfigDto)
        {
            SkypeTenant(privacyConfigDto.OrganizationId, (endpoint, settings, customerId) => endpoint.UpdateTenantPrivacyConfiguration(new SkypeOnlinePrivacyConfigPDto
            {
                Settings = settings, CustomerId = customerId,
                EnablePrivacyMode = privacyConfigDto.EnablePrivacyMode,
                AutoInitiateContacts = privacyConfigDto.AutoInitiateContacts,
                PublishLocationDataDefault = privacyConfigDto.PublishLocationDataDefault,
                DisplayPublishedPhotoDefault = privacyConfigDto.DisplayPublishedPhotoDefault
            }));
        }

        public void SkypeOnlineMeetingConfiguration(SkypeOnlineMeetingConfigDto meetingConfigDto)
        {
            SkypeTenant(meetingConfigDto.OrganizationId, (endpoint, settings, customerId) => endpoint.UpdateTenantMeetingConfiguration(new SkypeOnlineMeetingConfigPDto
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
            }));
        }

        public void SkypeOnlinePushNotificationUpdate(SkypeOnlinePushNotificationConfigDto notifyConfigDto)
        {
            SkypeTenant(notifyConfigDto.OrganizationId, (endpoint, settings, customerId) => endpoint.UpdateTenantPushNotificationServiceStatus(new SkypeOnlinePushNotificationConfigPDto
            {
                Settings = settings, CustomerId = customerId,
                EnableApplePushNotificationService = notifyConfigDto.EnableApplePushNotificationService,
                EnableMicrosoftPushNotificationService = notifyConfigDto.EnableMicrosoftPushNotificationService
            }));
        }

        public void AddAllowedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto)
        {
            SkypeTenant(federatedDomainDto.OrganizationId, (endpoint, settings, customerId) => endpoint.AddAllowedFederatedDomain(FederatedDomain(federatedDomainDto, settings, customerId)));
        }

        public void AddBlockedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto)
        {
            SkypeTenant(federatedDomainDto.OrganizationId, (endpoint, settings, customerId) => endpoint.AddBlockedFederatedDomain(FederatedDomain(federatedDomainDto, settings, customerId)));
        }

        public void RemoveAllowedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto)
        {
            SkypeTenant(federatedDomainDto.OrganizationId, (endpoint, settings, customerId) => endpoint.RemoveAllowedFederatedDomain(FederatedDomain(federatedDomainDto, settings, customerId)));
        }

        public void RemoveBlockedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto)
        {
            SkypeTenant(federatedDomainDto.OrganizationId, (endpoint, settings, customerId) => endpoint.RemoveBlockedFederatedDomain(FederatedDomain(federatedDomainDto, settings, customerId)));
        }

        public void SkypeOnlineFederationSettingActivation(SkypeOnlineFederationSettingsDto settings)
        {
            SkypeTenant(settings.OrganizationId, (endpoint, csp, customerId) => endpoint.UpdateFederationSettings(new SkypeOnlineFederationSettingsPDto
            {
                Settings = csp, CustomerId = customerId,
                AllowFederatedUsers = settings.AllowFederatedUsers,
                AllowPublicUsers = settings.AllowPublicUsers
            }));
        }

        private static SkypeOnlineFederatedDomainPDto FederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto, Office365CspSettingsPDto settings, string customerId)
        {
            return new SkypeOnlineFederatedDomainPDto { Settings = settings, CustomerId = customerId, FederatedDomainName = federatedDomainDto.FederatedDomainName };
        }

        /// <summary>
        /// Sends a change to the Office 365 organization's tenant; a refusal is raised with the agent's message.
        /// </summary>
        private void SkypeTenant(int organizationId, Func<IOffice365Endpoint, Office365CspSettingsPDto, string, StatusPDto> call)
        {
            var status = Office365Tenant(organizationId, call);
            if (status == null || !status.IsSucceed)
                throw new HCException(status?.StatusMessage ?? Messages.Failure);
        }

        /// <summary>
        /// Calls Office 365 about the Office 365 organization's tenant (its customer id), through the Office 365 endpoint
        /// of its role with the role's partner account.
        /// </summary>
        internal T Office365Tenant<T>(int organizationId, Func<IOffice365Endpoint, Office365CspSettingsPDto, string, T> call)
        {
            Organization organization;
            using (var scope = new UnitOfWorkScope())
            {
                organization = scope.Repository<Organization>().GetById(organizationId);
            }
            if (organization == null || !organization.IsO365Organization)
                throw new HCException(Messages.OrganizationNotFound);

            var role = Servers.GetServerRoleDetails(organization.ServerRoleId);
            var office365 = role?.Office365ServerSettings ?? throw new HCException(Messages.Office365RoleNotFound);
            return call(GetOffice365Endpoint(Servers.GetServerDetails(role.ServerId)), PartnerSettings(office365), organization.OrganizationMSOLId);
        }

        /// <summary>
        /// The partner account of an Office 365 role, as the Office 365 endpoint takes it.
        /// </summary>
        private static Office365CspSettingsPDto PartnerSettings(Office365ServerRole office365)
        {
            return new Office365CspSettingsPDto
            {
                UserName = office365.CSPUserName,
                Password = office365.CSPUserPassword,
                ApplicationId = office365.ApplicationId,
                ApplicationSecret = office365.ApplicationSecret,
                ApplicationDomain = office365.ApplicationDomain,
                PartnerServiceApiRoot = office365.PartnerServiceApiRoot,
                DomainSuffix = office365.DomainSuffix
            };
        }

        #endregion
    }
}
