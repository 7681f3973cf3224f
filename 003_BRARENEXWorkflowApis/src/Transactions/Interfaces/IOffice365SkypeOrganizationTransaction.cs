/*
 * Declares the Skype Online organization operations: reading the organization's details, reading
 * and updating its privacy, meeting and push notification configurations, managing its allowed and
 * blocked federated domains, and updating federation settings. Reads take the organization id, and
 * updates answer with a StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IOffice365SkypeOrganizationTransaction
    {
        Office365SkypeOrganizationDetailsDto GetOffice365SkypeOrganizationDetails(int organizationId);

        /// <summary>
        /// Each configuration update takes the same dto type that its Get counterpart returns.
        /// </summary>
        StatusDto UpdateOrganizationPrivacyConfiguration(SkypeOnlinePrivacyConfigDto privacyConfigDto);

        StatusDto UpdateOrganizationMeetingConfiguration(SkypeOnlineMeetingConfigDto meetingConfigDto);

        StatusDto UpdateOrganizationPushNotificationConfiguration(SkypeOnlinePushNotificationConfigDto notifyConfigDto);

        SkypeOnlinePrivacyConfigDto GetOffice365SkypeOrganizationPrivacyConfiguration(int organizationId);

        SkypeOnlineMeetingConfigDto GetOffice365SkypeOrganizationMeetingConfiguration(int organizationId);

        SkypeOnlinePushNotificationConfigDto GetOffice365SkypeOrganizationPushNotificatioConfiguration(int organizationId);

        /// <summary>
        /// Allowed and blocked domains each have an add, a get and a remove. The adds and removes
        /// share SkypeOnlineFederatedDomainDto, and the gets take only the organization id and
        /// return a list dto.
        /// </summary>
        StatusDto AddAllowedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto);

        StatusDto AddBlockedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto);

        SkypeOnlineFederatedDomainListDto GetAllowedFederatedDomains(int organizationId);

        SkypeOnlineFederatedDomainListDto GetBlockedFederatedDomains(int organizationId);

        StatusDto RemoveAllowedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto);

        StatusDto RemoveBlockedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto);

        StatusDto UpdateFederationSettings(SkypeOnlineFederationSettingsDto settings);
    }
}
