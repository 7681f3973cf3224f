using BRARENEX.DAL.Models;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The Skype Online tables of Office 365 organizations, as the Skype Online settings reach them
    /// on their scope (scope.SkypeOnlinePrivacySettingsRepository).
    /// </summary>
    public partial class UnitOfWorkScope
    {
        public Repository<OrganizationDetail> OrganizationDetailRepository => Repository<OrganizationDetail>();

        public Repository<OrganizationSkypeDetail> OrganizationSkypeDetailRepository => Repository<OrganizationSkypeDetail>();

        public Repository<OrganizationSkypeOnlinePolicyDetail> OrganizationSkypeOnlinePolicyDetailRepository => Repository<OrganizationSkypeOnlinePolicyDetail>();

        public Repository<SkypeOnlinePrivacySettings> SkypeOnlinePrivacySettingsRepository => Repository<SkypeOnlinePrivacySettings>();

        public Repository<SkypeOnlineMeetingSetting> SkypeOnlineMeetingSettingRepository => Repository<SkypeOnlineMeetingSetting>();

        public Repository<SkypeOnlineNotificationSetting> SkypeOnlineNotificationSettingRepository => Repository<SkypeOnlineNotificationSetting>();

        public Repository<SkypeOnlineAllowedDomain> SkypeOnlineAllowedDomainsRepository => Repository<SkypeOnlineAllowedDomain>();

        public Repository<SkypeOnlineBlockedDomain> SkypeOnlineBlockedDomainRepository => Repository<SkypeOnlineBlockedDomain>();

        public Repository<SkypeOnlineUser> SkypeOnlineUserRepository => Repository<SkypeOnlineUser>();
    }
}
