#pragma warning disable 1591

namespace BRARENEX.Provisioning.Endpoints.Office365Service {
    
    
    public partial class Office365ServiceClient : System.ServiceModel.ClientBase<IOffice365Service>, IOffice365Service {
        /// <summary>
        /// NoInlining keeps each proxy method as its own stack frame, so the JIT never folds the
        /// forwarding call into the caller. Every method in this class carries the same attribute,
        /// and an added operation would match its neighbours only if it carries it too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            // The call goes through base.Channel, the typed IOffice365Service channel that
            // ClientBase creates, so both DTOs are serialized by the configured binding and the
            // StatusPDto is built from the reply. Neither pfInfo nor toUsers is checked here;
            // whatever the caller passes, null included, reaches the channel as is.
            return base.Channel.AddPublicFolderRejectedSenders(pfInfo, toUsers);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            // The method is not declared async and returns the channel's Task directly. A fault
            // reported by the service therefore appears only when the Task is awaited, while an
            // exception thrown while reading base.Channel leaves this method before any Task
            // exists.
            return base.Channel.AddPublicFolderRejectedSendersAsync(pfInfo, toUsers);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            // Takes the same two DTO types as AddPublicFolderRejectedSenders, so one pfInfo and
            // one recipient list can be built once and passed to either the add or the remove
            // call. Which senders actually change is decided by the service, since the proxy only
            // forwards the pair.
            return base.Channel.RemovePublicFolderRejectedSenders(pfInfo, toUsers);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            // No await, ConfigureAwait or continuation is attached here, so the caller that awaits
            // the returned Task decides on which context the StatusPDto is observed.
            return base.Channel.RemovePublicFolderRejectedSendersAsync(pfInfo, toUsers);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.PfForwardingListPDto GetPublicFolderForwardingAddresses(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            // The PfForwardingListPDto comes straight from the reply and is not cached. Two calls
            // make two round trips and can return different lists if the folder is changed between
            // them.
            return base.Channel.GetPublicFolderForwardingAddresses(pfInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.PfForwardingListPDto> GetPublicFolderForwardingAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            // Same request as the blocking read; only the delivery differs, as a Task that
            // completes when the channel has the reply.
            return base.Channel.GetPublicFolderForwardingAddressesAsync(pfInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderForwardingAddresses(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxForwardingPDto forwardingInfo) {
            // Reads and writes use different types: GetPublicFolderForwardingAddresses returns a
            // PfForwardingListPDto, while this update takes an ExchangeMailboxForwardingPDto. A
            // value read back therefore cannot be passed in here without first mapping it into the
            // second type.
            return base.Channel.UpdatePublicFolderForwardingAddresses(pfInfo, forwardingInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderForwardingAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxForwardingPDto forwardingInfo) {
            // The forwardingInfo object is forwarded as given, so any field the caller leaves at
            // its default reaches the service with that default.
            return base.Channel.UpdatePublicFolderForwardingAddressesAsync(pfInfo, forwardingInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreatePublicFolderMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy) {
            // The flag bIsExcludedFromServingHierarchy is sent to the service next to pfInfo with
            // no default applied by the proxy, so every creation call must state true or false
            // explicitly.
            return base.Channel.CreatePublicFolderMailbox(pfInfo, bIsExcludedFromServingHierarchy);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreatePublicFolderMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy) {
            // The Task twin forwards the same flag in the same position, so switching between
            // blocking and asynchronous creation never changes which value the service receives.
            return base.Channel.CreatePublicFolderMailboxAsync(pfInfo, bIsExcludedFromServingHierarchy);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolderMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            // Deletion needs only pfInfo. The StatusPDto is the service's own verdict and nothing
            // here inspects it, so callers must read it to learn whether the mailbox was removed.
            return base.Channel.DeletePublicFolderMailbox(pfInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            // A failure to remove the mailbox is reported through the completed Task, either as a
            // StatusPDto or as a fault when awaited.
            return base.Channel.DeletePublicFolderMailboxAsync(pfInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetPFMailboxSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            // Read half of a get/update pair: the ExchAdvancePropertiesPDto returned here is the
            // same type UpdatePFMailboxSettings accepts as oProperties, so an object can be
            // fetched, edited and sent back without conversion.
            return base.Channel.GetPFMailboxSettings(pfInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetPFMailboxSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPFMailboxSettingsAsync(pfInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePFMailboxSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
            // oProperties is forwarded exactly as the caller built it. The proxy does no merge
            // with current settings, so any merging of unchanged fields is left to the caller or
            // the service.
            return base.Channel.UpdatePFMailboxSettings(pfInfo, oProperties);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePFMailboxSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
            // Same pairing as the blocking update: pfInfo first, oProperties second, result a
            // StatusPDto inside the Task.
            return base.Channel.UpdatePFMailboxSettingsAsync(pfInfo, oProperties);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetPublicFolderMailboxes(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            // This method and GetPublicFolderMailboxesEx take the same pfInfo and both return an
            // ExchangeRecipientListPDto. They call separate service operations, and any difference
            // between their results comes from the service, because both proxies forward
            // identically.
            return base.Channel.GetPublicFolderMailboxes(pfInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetPublicFolderMailboxesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderMailboxesAsync(pfInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetPublicFolderMailboxesEx(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            // Calls the separate Ex operation on the channel; apart from the operation name,
            // request and result types match GetPublicFolderMailboxes exactly.
            return base.Channel.GetPublicFolderMailboxesEx(pfInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetPublicFolderMailboxesExAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderMailboxesExAsync(pfInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineWebTemplateListPDto GetSharePointWebTemplates(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineWebTemplatePDto settings) {
            // The request type is SharePointOnlineWebTemplatePDto, not the
            // SharePointOnlineSitePDto used by the site methods below, so template lookup needs
            // its own settings object.
            return base.Channel.GetSharePointWebTemplates(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineWebTemplateListPDto> GetSharePointWebTemplatesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineWebTemplatePDto settings) {
            return base.Channel.GetSharePointWebTemplatesAsync(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineTenantDetailsPDto GetSharePointTenantDetails(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto settings) {
            // Tenant details are requested with a SharePointOnlineSitePDto, the same type that
            // site create, update and delete take, so one settings object can serve both the
            // tenant query and later site calls.
            return base.Channel.GetSharePointTenantDetails(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineTenantDetailsPDto> GetSharePointTenantDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto settings) {
            return base.Channel.GetSharePointTenantDetailsAsync(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateSharePointSite(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            // Create, update and delete of a site all take a SharePointOnlineSitePDto and return
            // only a StatusPDto. A caller who needs the resulting site data has to follow up with
            // GetSharePointSiteDetails.
            return base.Channel.CreateSharePointSite(site);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateSharePointSiteAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            return base.Channel.CreateSharePointSiteAsync(site);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSharePointSite(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            // Update takes the same DTO type as create; the proxy cannot tell which fields the
            // caller meant to change and forwards the object as given.
            return base.Channel.UpdateSharePointSite(site);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSharePointSiteAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            return base.Channel.UpdateSharePointSiteAsync(site);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointSite(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            // As with creation, the outcome is only a StatusPDto; the proxy does not check that
            // the site exists before forwarding.
            return base.Channel.DeleteSharePointSite(site);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointSiteAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            return base.Channel.DeleteSharePointSiteAsync(site);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSiteDetails GetSharePointSiteDetails(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            // Returns SharePointOnlineSiteDetails for one site, while GetSharePointOnlineSites
            // below returns a SharePointOnlineSiteListPDto from the same input type, so the
            // single-site and list queries can share one request object.
            return base.Channel.GetSharePointSiteDetails(site);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSiteDetails> GetSharePointSiteDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            return base.Channel.GetSharePointSiteDetailsAsync(site);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSiteListPDto GetSharePointOnlineSites(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            // The list comes from one service call; the proxy adds no paging or filtering, so
            // whatever the site DTO selects on the service side decides the contents.
            return base.Channel.GetSharePointOnlineSites(site);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSiteListPDto> GetSharePointOnlineSitesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            return base.Channel.GetSharePointOnlineSitesAsync(site);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineRoleListPDto GetSharePointOnlineSiteRoles(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            // Roles are returned as a SharePointOnlineRoleListPDto for the site described by the
            // argument, again without caching between calls.
            return base.Channel.GetSharePointOnlineSiteRoles(site);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineRoleListPDto> GetSharePointOnlineSiteRolesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site) {
            return base.Channel.GetSharePointOnlineSiteRolesAsync(site);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateSharePointGroup(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group) {
            // Group create and delete both take a SharePointOnlineGroupPDto, while membership
            // changes go through UpdateSharePointGroupUsers with a
            // SharePointOnlineUpdateGroupUsersPDto, so adding a group and filling it are two
            // separate calls.
            return base.Channel.CreateSharePointGroup(group);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateSharePointGroupAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group) {
            return base.Channel.CreateSharePointGroupAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSharePointGroup(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group) {
            // Returns only a StatusPDto; the group object passed in is not updated by this proxy.
            return base.Channel.DeleteSharePointGroup(group);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSharePointGroupAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineGroupPDto group) {
            return base.Channel.DeleteSharePointGroupAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSharePointGroupUsers(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUpdateGroupUsersPDto group) {
            // Membership changes use their own DTO type, so a SharePointOnlineGroupPDto from the
            // create or delete calls cannot be passed here directly.
            return base.Channel.UpdateSharePointGroupUsers(group);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSharePointGroupUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUpdateGroupUsersPDto group) {
            return base.Channel.UpdateSharePointGroupUsersAsync(group);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckConnectivity(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings) {
            // Takes an Office365CspSettingsPDto, the same settings type as GetAllCustomers,
            // GetRelationshipRequestUrl and GetPartners, so one settings object can be checked
            // here and then reused for those calls. A transport failure surfaces as an exception
            // from the channel rather than as a StatusPDto.
            return base.Channel.CheckConnectivity(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings) {
            return base.Channel.CheckConnectivityAsync(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationListPDto GetAllCustomers(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings) {
            // Returns every organization the service reports in a single
            // Office365OrganizationListPDto; no paging happens in the proxy.
            return base.Channel.GetAllCustomers(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationListPDto> GetAllCustomersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings) {
            return base.Channel.GetAllCustomersAsync(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto AddOffice365Organization(BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto organization) {
            // Argument and result share the Office365OrganizationPDto type, but the result is
            // deserialized from the reply, so values the service fills in appear only on the
            // returned object, not on the instance passed in.
            return base.Channel.AddOffice365Organization(organization);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto> AddOffice365OrganizationAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto organization) {
            return base.Channel.AddOffice365OrganizationAsync(organization);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteOffice365Organization(BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteOrganizationPDto organization) {
            // Removal takes an Office365DeleteOrganizationPDto rather than the
            // Office365OrganizationPDto used to add, so callers build a separate request object
            // for deletion.
            return base.Channel.DeleteOffice365Organization(organization);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteOffice365OrganizationAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteOrganizationPDto organization) {
            return base.Channel.DeleteOffice365OrganizationAsync(organization);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365OfferOrdersPDto AddOrganizationSubscription(BRARENEX.Common.Provisioning.Dtos.Office365.Office365OfferOrdersPDto offers) {
            // The Office365OfferOrdersPDto goes out and a new instance of the same type comes
            // back, carrying whatever the service put into the reply.
            return base.Channel.AddOrganizationSubscription(offers);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365OfferOrdersPDto> AddOrganizationSubscriptionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365OfferOrdersPDto offers) {
            return base.Channel.AddOrganizationSubscriptionAsync(offers);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionUpdatePDto UpdateOrganizationSubscription(BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionUpdatePDto subscription) {
            // Subscription changes and status changes are separate operations with separate DTO
            // types, each returning an object of its own request type.
            return base.Channel.UpdateOrganizationSubscription(subscription);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionUpdatePDto> UpdateOrganizationSubscriptionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionUpdatePDto subscription) {
            return base.Channel.UpdateOrganizationSubscriptionAsync(subscription);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionStatusPDto UpdateOrganizationSubscriptionStatus(BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionStatusPDto subscription) {
            // The status object returned is the service's reply, not the caller's instance updated
            // in place.
            return base.Channel.UpdateOrganizationSubscriptionStatus(subscription);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionStatusPDto> UpdateOrganizationSubscriptionStatusAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365SubscriptionStatusPDto subscription) {
            return base.Channel.UpdateOrganizationSubscriptionStatusAsync(subscription);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountPDto AddUserAccount(BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountPDto user) {
            // As with organizations, the returned Office365UserAccountPDto is a fresh object from
            // the reply, so service-assigned values must be read from it.
            return base.Channel.AddUserAccount(user);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountPDto> AddUserAccountAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountPDto user) {
            return base.Channel.AddUserAccountAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteUserPDto DeleteUserAccount(BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteUserPDto user) {
            // Unlike most delete operations here, the result is an Office365DeleteUserPDto rather
            // than a StatusPDto, so the outcome is read from that returned object.
            return base.Channel.DeleteUserAccount(user);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteUserPDto> DeleteUserAccountAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365DeleteUserPDto user) {
            return base.Channel.DeleteUserAccountAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserLicencesPDto UpdateUserAccountLicenses(BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserLicencesPDto licenses) {
            // The licence set goes out in an Office365UserLicencesPDto and an object of the same
            // type comes back; the proxy does not compare it with the request.
            return base.Channel.UpdateUserAccountLicenses(licenses);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserLicencesPDto> UpdateUserAccountLicensesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserLicencesPDto licenses) {
            return base.Channel.UpdateUserAccountLicensesAsync(licenses);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365OffersPDto GetOffers(BRARENEX.Common.Provisioning.Dtos.Office365.Office365GetOfferPDto category) {
            // The parameter is named category but its type is Office365GetOfferPDto; it is
            // forwarded unchanged and the offer list is whatever the service returns for it.
            return base.Channel.GetOffers(category);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365OffersPDto> GetOffersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365GetOfferPDto category) {
            return base.Channel.GetOffersAsync(category);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.RelationshipRequestUrlPDto GetRelationshipRequestUrl(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings) {
            // Uses the shared CSP settings type and returns a RelationshipRequestUrlPDto built
            // from the reply.
            return base.Channel.GetRelationshipRequestUrl(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.RelationshipRequestUrlPDto> GetRelationshipRequestUrlAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings) {
            return base.Channel.GetRelationshipRequestUrlAsync(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ChangeUserAccountPassword(BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPasswordPDto user) {
            // The password travels inside an Office365UserPasswordPDto through the channel, and
            // only a StatusPDto comes back, so the user object is not returned or altered.
            return base.Channel.ChangeUserAccountPassword(user);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ChangeUserAccountPasswordAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserPasswordPDto user) {
            return base.Channel.ChangeUserAccountPasswordAsync(user);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto GetCustomerDetails(BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto settings) {
            // Takes and returns Office365OrganizationPDto, the same type AddOffice365Organization
            // uses, so the object returned from adding can be passed here to read details.
            return base.Channel.GetCustomerDetails(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto> GetCustomerDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365OrganizationPDto settings) {
            return base.Channel.GetCustomerDetailsAsync(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountListPDto GetUsers(BRARENEX.Common.Provisioning.Dtos.Office365.Office365TenantSettingsPDto settings) {
            // Users are listed with an Office365TenantSettingsPDto, a different settings type from
            // the CSP settings taken by the customer and partner methods.
            return base.Channel.GetUsers(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365UserAccountListPDto> GetUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365TenantSettingsPDto settings) {
            return base.Channel.GetUsersAsync(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365PartnerListPDto GetPartners(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings) {
            // Partners are listed with the shared CSP settings type, returning an
            // Office365PartnerListPDto from one call.
            return base.Channel.GetPartners(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365PartnerListPDto> GetPartnersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365CspSettingsPDto settings) {
            return base.Channel.GetPartnersAsync(settings);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.Office365PartnerMpnProfile GetPartnerByMpnId(BRARENEX.Common.Provisioning.Dtos.Office365.Office365PartnerMpnProfile partner) {
            // Office365PartnerMpnProfile is both request and result; the returned profile is a new
            // object from the reply rather than the argument filled in.
            return base.Channel.GetPartnerByMpnId(partner);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.Office365PartnerMpnProfile> GetPartnerByMpnIdAsync(BRARENEX.Common.Provisioning.Dtos.Office365.Office365PartnerMpnProfile partner) {
            return base.Channel.GetPartnerByMpnIdAsync(partner);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddOrganizationMailDomain(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailDomainPDto domainInfo) {
            // Add, delete and confirm of a mail domain all take an ExchangeMailDomainPDto and
            // return a StatusPDto. The proxy enforces no order between them, so any rule such as
            // adding before confirming is checked only by the service.
            return base.Channel.AddOrganizationMailDomain(domainInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddOrganizationMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.AddOrganizationMailDomainAsync(domainInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteOrganizationMailDomain(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailDomainPDto domainInfo) {
            // Deletion forwards the same DTO type used to add, so the object from an earlier add
            // can be reused unchanged.
            return base.Channel.DeleteOrganizationMailDomain(domainInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteOrganizationMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.DeleteOrganizationMailDomainAsync(domainInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ConfirmMailDomain(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailDomainPDto domainInfo) {
            // Confirmation result is only a StatusPDto; the domain object is not updated by the
            // proxy.
            return base.Channel.ConfirmMailDomain(domainInfo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ConfirmMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailDomainPDto domainInfo) {
            // Last Task twin in the class, forwarding like every other asynchronous method here
            // without awaiting.
            return base.Channel.ConfirmMailDomainAsync(domainInfo);
        }
    }
}
#pragma warning restore 1591
