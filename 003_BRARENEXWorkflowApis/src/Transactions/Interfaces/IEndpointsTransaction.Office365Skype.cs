using BRARENEX.Workflow.Apis.Models.Office365Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Office 365's side of an organization's Skype Online settings: each is set in the tenant through the Office 365
    /// endpoint of the organization's role; a refusal is raised as an HCException with the agent's message.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        void SkypeOnlinePrivacyConfiguration(SkypeOnlinePrivacyConfigDto privacyConfigDto);

        void SkypeOnlineMeetingConfiguration(SkypeOnlineMeetingConfigDto meetingConfigDto);

        void SkypeOnlinePushNotificationUpdate(SkypeOnlinePushNotificationConfigDto notifyConfigDto);

        void AddAllowedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto);

        void AddBlockedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto);

        void RemoveAllowedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto);

        void RemoveBlockedFederatedDomain(SkypeOnlineFederatedDomainDto federatedDomainDto);

        void SkypeOnlineFederationSettingActivation(SkypeOnlineFederationSettingsDto settings);
    }
}
