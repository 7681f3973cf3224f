namespace BRARENEX.Provisioning.Endpoints.ExchangeServerService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExchangeServerServiceClient : System.ServiceModel.ClientBase<BRARENEX.Provisioning.Endpoints.ExchangeServerService.IExchangeServerService>, BRARENEX.Provisioning.Endpoints.ExchangeServerService.IExchangeServerService {
        
        public ExchangeServerServiceClient() {
        }
        
        public ExchangeServerServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ExchangeServerServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExchangeServerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExchangeServerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddResourceMailboxOutPolicyUsers(mbxSettingsPDto, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddResourceMailboxOutPolicyUsersAsync(mbxSettingsPDto, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.PolicyUserListPDto GetResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetResourceMailboxOutPolicyUsers(mbxSettingsPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.PolicyUserListPDto> GetResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetResourceMailboxOutPolicyUsersAsync(mbxSettingsPDto);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveResourceMailboxOutPolicyUsers(mbxSettingsPDto, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveResourceMailboxOutPolicyUsersAsync(mbxSettingsPDto, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateResourceMaiboxPolicySettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceMailboxPropertiesPDto oProperties) {
            return base.Channel.UpdateResourceMaiboxPolicySettings(exgMbxMailboxSettingsPDto, oProperties);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateResourceMaiboxPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceMailboxPropertiesPDto oProperties) {
            return base.Channel.UpdateResourceMaiboxPolicySettingsAsync(exgMbxMailboxSettingsPDto, oProperties);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) {
            return base.Channel.GetResourceMaiboxPolicySettings(exgMbxMailboxSettingsPDto);
        }

        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceMailboxPropertiesPDto> GetResourceMaiboxPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) {
            return base.Channel.GetResourceMaiboxPolicySettingsAsync(exgMbxMailboxSettingsPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateExchangeDatabaseEx(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto) {
            return base.Channel.CreateExchangeDatabaseEx(mbxDatbasePDto);
        }

        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateExchangeDatabaseExAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto) {
            return base.Channel.CreateExchangeDatabaseExAsync(mbxDatbasePDto);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteExchangeDatabase(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto) {
            return base.Channel.DeleteExchangeDatabase(mbxDatbasePDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteExchangeDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto) {
            return base.Channel.DeleteExchangeDatabaseAsync(mbxDatbasePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto MountExchangeDatabase(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto) {
            return base.Channel.MountExchangeDatabase(mbxDatbasePDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MountExchangeDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto) {
            return base.Channel.MountExchangeDatabaseAsync(mbxDatbasePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DismountExchangeDatabase(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto) {
            return base.Channel.DismountExchangeDatabase(mbxDatbasePDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DismountExchangeDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto) {
            return base.Channel.DismountExchangeDatabaseAsync(mbxDatbasePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationListPDto SyncOrgMailboxDatabase(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationListPDto orgLis) {
            return base.Channel.SyncOrgMailboxDatabase(orgLis);
        }

        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationListPDto> SyncOrgMailboxDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationListPDto orgLis) {
            return base.Channel.SyncOrgMailboxDatabaseAsync(orgLis);
        }
        

        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGenericReportListPDto CreateGenericReport(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGenericReportInputPDto exgGenericReportPDto) {
            return base.Channel.CreateGenericReport(exgGenericReportPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGenericReportListPDto> CreateGenericReportAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGenericReportInputPDto exgGenericReportPDto) {
            return base.Channel.CreateGenericReportAsync(exgGenericReportPDto);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxesProtocolListPDto GetUserListWithProtocolDetails(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgDetails) {
            return base.Channel.GetUserListWithProtocolDetails(orgDetails);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxesProtocolListPDto> GetUserListWithProtocolDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgDetails) {
            return base.Channel.GetUserListWithProtocolDetailsAsync(orgDetails);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateOutlookAnywhere(BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrPDto outLookPDto) {
            return base.Channel.UpdateOutlookAnywhere(outLookPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateOutlookAnywhereAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrPDto outLookPDto) {
            return base.Channel.UpdateOutlookAnywhereAsync(outLookPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrListPDto GetOutlookAnywhereServers(BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrPDto outlookAnywhrPDto) {
            return base.Channel.GetOutlookAnywhereServers(outlookAnywhrPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrListPDto> GetOutlookAnywhereServersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrPDto outlookAnywhrPDto) {
            return base.Channel.GetOutlookAnywhereServersAsync(outlookAnywhrPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetPublicFolderPermissionsForUser(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.SetPublicFolderPermissionsForUser(mbxSettingsPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetPublicFolderPermissionsForUserAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.SetPublicFolderPermissionsForUserAsync(mbxSettingsPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetPFPermissionForDomainUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.SetPFPermissionForDomainUsers(pfInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetPFPermissionForDomainUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.SetPFPermissionForDomainUsersAsync(pfInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUsersToJournalDistributionGroup(BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto journalRulePDto) {
            return base.Channel.AddUsersToJournalDistributionGroup(journalRulePDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUsersToJournalDistributionGroupAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto journalRulePDto) {
            return base.Channel.AddUsersToJournalDistributionGroupAsync(journalRulePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUsersInBlockedDomainsRuleDG(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgPdto) {
            return base.Channel.AddUsersInBlockedDomainsRuleDG(orgPdto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUsersInBlockedDomainsRuleDGAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgPdto) {
            return base.Channel.AddUsersInBlockedDomainsRuleDGAsync(orgPdto);
        }

        public BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyPDto GetActiveSyncPolicySettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy) {
            return base.Channel.GetActiveSyncPolicySettings(activeSyncPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyPDto> GetActiveSyncPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy) {
            return base.Channel.GetActiveSyncPolicySettingsAsync(activeSyncPolicy);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateActiveSyncPolicySettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy, BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyPDto asProperties) {
            return base.Channel.UpdateActiveSyncPolicySettings(activeSyncPolicy, asProperties);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateActiveSyncPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy, BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyPDto asProperties) {
            return base.Channel.UpdateActiveSyncPolicySettingsAsync(activeSyncPolicy, asProperties);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateActiveSyncPolicy(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy, BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyPDto asProperties) {
            return base.Channel.CreateActiveSyncPolicy(activeSyncPolicy, asProperties);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateActiveSyncPolicyAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy, BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyPDto asProperties) {
            return base.Channel.CreateActiveSyncPolicyAsync(activeSyncPolicy, asProperties);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteActiveSyncPolicy(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy) {
            return base.Channel.DeleteActiveSyncPolicy(activeSyncPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteActiveSyncPolicyAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy) {
            return base.Channel.DeleteActiveSyncPolicyAsync(activeSyncPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto MakeActiveSyncPolicyAsDefault(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy) {
            return base.Channel.MakeActiveSyncPolicyAsDefault(activeSyncPolicy);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MakeActiveSyncPolicyAsDefaultAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy) {
            return base.Channel.MakeActiveSyncPolicyAsDefaultAsync(activeSyncPolicy);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUserListPDto GetBulkUserCreationFeasibility(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto exchageListPDto) {
            return base.Channel.GetBulkUserCreationFeasibility(exchangeSettingsPDto, exchageListPDto);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUserListPDto> GetBulkUserCreationFeasibilityAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto exchageListPDto) {
            return base.Channel.GetBulkUserCreationFeasibilityAsync(exchangeSettingsPDto, exchageListPDto);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUserListPDto CreateUsersInBulk(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUserListPDto bulkUsers, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto oGProperties, string szOrgOU) {
            return base.Channel.CreateUsersInBulk(bulkUsers, mailboxInfo, oGProperties, szOrgOU);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUserListPDto> CreateUsersInBulkAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUserListPDto bulkUsers, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto oGProperties, string szOrgOU) {
            return base.Channel.CreateUsersInBulkAsync(bulkUsers, mailboxInfo, oGProperties, szOrgOU);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetMailboxAutoReplyConfiguration(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxOutOfOfficePDto mailboxInfo) {
            return base.Channel.SetMailboxAutoReplyConfiguration(mailboxInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetMailboxAutoReplyConfigurationAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxOutOfOfficePDto mailboxInfo) {
            return base.Channel.SetMailboxAutoReplyConfigurationAsync(mailboxInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxOutOfOfficePDto GetMailboxAutoReplyConfiguration(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetMailboxAutoReplyConfiguration(mailboxInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxOutOfOfficePDto> GetMailboxAutoReplyConfigurationAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetMailboxAutoReplyConfigurationAsync(mailboxInfo);
        }

        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUpdateUserListPDto UpdateBulkUserSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUpdateUserListPDto mailboxInfo) {
            return base.Channel.UpdateBulkUserSettings(mailboxInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUpdateUserListPDto> UpdateBulkUserSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUpdateUserListPDto mailboxInfo) {
            return base.Channel.UpdateBulkUserSettingsAsync(mailboxInfo);
        }

        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetListsSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListsSendOnBehalfUsers(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetListsSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListsSendOnBehalfUsersAsync(groupInfo);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddListSendOnBehalfUsers(groupInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddListSendOnBehalfUsersAsync(groupInfo, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveListSendOnBehalfUsers(groupInfo, toUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveListSendOnBehalfUsersAsync(groupInfo, toUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers) {
            return base.Channel.AddListSendAsPermission(groupInfo, permissionUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers) {
            return base.Channel.AddListSendAsPermissionAsync(groupInfo, permissionUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers) {
            return base.Channel.RemoveListSendAsPermission(groupInfo, permissionUsers);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers) {
            return base.Channel.RemoveListSendAsPermissionAsync(groupInfo, permissionUsers);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto GetListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListSendAsPermission(groupInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto> GetListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListSendAsPermissionAsync(groupInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto CreateContact(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo) {
            return base.Channel.CreateContact(contactInfo);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto> CreateContactAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo) {
            return base.Channel.CreateContactAsync(contactInfo);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteContact(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo) {
            return base.Channel.DeleteContact(contactInfo);
        }
    }
}
