/*
 * Forwards ActiveSync and distribution-list operations of IOffice365Service to a remote service
 * through the WCF channel that ClientBase supplies. Each method has one statement that hands its
 * arguments unchanged to base.Channel and returns whatever comes back, so this side does no
 * validation, caching or conversion. Synchronous methods block until the reply arrives, while the
 * Async ones return the channel's Task without awaiting it. All calls on one client instance share
 * its single channel, so once that channel faults, later calls on the same instance fail until a
 * new client is created.
 */
namespace BRARENEX.Provisioning.Endpoints.Office365Service {
    public partial class Office365ServiceClient : System.ServiceModel.ClientBase<IOffice365Service>, IOffice365Service {
        
        /// <summary>
        /// NoInlining keeps each wrapper as its own stack frame, so the JIT does not merge it into
        /// its caller and it stays visible in call stacks and traces. Removing the attribute would
        /// not change what goes over the wire.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetAllListsOfUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mailboxInfo) {
            // The mailbox settings DTO is sent as it is. The task is handed back unawaited, so the
            // caller must await it to get the ExchangeRecipientListPDto or to see any
            // communication or fault exception from the call.
            return base.Channel.GetAllListsOfUserAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies or the binding's send timeout
        /// expires, in which case WCF raises a TimeoutException instead of returning a status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserActiveSyncSettings(BRARENEX.Common.Provisioning.Dtos.Office365.MailboxActiveSyncSettingsPDto asSettingsPDto) {
            // The StatusPDto is returned exactly as received, so any check of success or failure
            // belongs to the caller. A null asSettingsPDto is not rejected here and goes out as
            // the argument.
            return base.Channel.UpdateUserActiveSyncSettings(asSettingsPDto);
        }
        
        /// <summary>
        /// Task-based twin of UpdateUserActiveSyncSettings with the same request type. Both use the
        /// same channel, so mixing synchronous and asynchronous calls on one client shares its
        /// opened or faulted state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserActiveSyncSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.MailboxActiveSyncSettingsPDto asSettingsPDto) {
            // No await or ConfigureAwait here; the returned task is the channel's own, and
            // continuations are scheduled wherever the caller awaits it.
            return base.Channel.UpdateUserActiveSyncSettingsAsync(asSettingsPDto);
        }
        
        /// <summary>
        /// Returns ActiveSyncPolicyListPDto. GetActiveSyncPolicies below takes the same
        /// ExchangeSettingsPDto but yields MailboxActiveSyncSettingsListPDto, so callers pick
        /// between the two by the result type they need.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.ActiveSyncPolicyListPDto GetAllActiveSyncPoliciesSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto settings) {
            // The settings object is the only input, and it is forwarded untouched, with no null
            // or content check on this side.
            return base.Channel.GetAllActiveSyncPoliciesSettings(settings);
        }
        
        /// <summary>
        /// Asynchronous form of GetAllActiveSyncPoliciesSettings, with the same
        /// ActiveSyncPolicyListPDto result wrapped in a task.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ActiveSyncPolicyListPDto> GetAllActiveSyncPoliciesSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto settings) {
            return base.Channel.GetAllActiveSyncPoliciesSettingsAsync(settings);
        }
        
        /// <summary>
        /// Takes ExchangeMailboxSettingsPDto, the same request type used by GetAllListsOfUserAsync
        /// and IsUserMemberOfGroup, so one mailbox descriptor can be passed to all three calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.MailboxActiveSyncSettingsListPDto GetUserActiveSyncSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            // The result is MailboxActiveSyncSettingsListPDto, a list type, even though one
            // mailbox descriptor goes in. The wrapper returns it without inspecting how many
            // entries it holds.
            return base.Channel.GetUserActiveSyncSettings(mbxSettingsPDto);
        }
        
        /// <summary>
        /// Task-returning counterpart of GetUserActiveSyncSettings. Failures reach the caller only
        /// when the task is awaited or its result is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MailboxActiveSyncSettingsListPDto> GetUserActiveSyncSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetUserActiveSyncSettingsAsync(mbxSettingsPDto);
        }
        
        /// <summary>
        /// Yields MailboxActiveSyncSettingsListPDto, the same type GetUserActiveSyncSettings
        /// returns, although its input is ExchangeSettingsPDto rather than a mailbox descriptor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.MailboxActiveSyncSettingsListPDto GetActiveSyncPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto settings) {
            // One round trip per call; nothing is cached, so repeated calls always go back to the
            // service.
            return base.Channel.GetActiveSyncPolicies(settings);
        }
        
        /// <summary>
        /// Asynchronous variant of GetActiveSyncPolicies with the identical request and result
        /// types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MailboxActiveSyncSettingsListPDto> GetActiveSyncPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto settings) {
            return base.Channel.GetActiveSyncPoliciesAsync(settings);
        }
        
        /// <summary>
        /// activeSyncPolicySto is the single argument, and the result is the singular
        /// ActiveSyncPolicyPDto, not a list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.ActiveSyncPolicyPDto GetActiveSyncPolicySettings(BRARENEX.Common.Provisioning.Dtos.Office365.ActiveSyncPolicySettingPDto activeSyncPolicySto) {
            return base.Channel.GetActiveSyncPolicySettings(activeSyncPolicySto);
        }
        
        /// <summary>
        /// Task form of GetActiveSyncPolicySettings; the caller owns awaiting and observing any
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ActiveSyncPolicyPDto> GetActiveSyncPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ActiveSyncPolicySettingPDto activeSyncPolicySto) {
            return base.Channel.GetActiveSyncPolicySettingsAsync(activeSyncPolicySto);
        }
        
        /// <summary>
        /// ExchangeGroupSettingPDto is the request type for creating and removing lists, changing
        /// members and editing list addresses and senders, so one instance can be passed to any of
        /// these calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateList(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            // The outcome comes back as a StatusPDto that is not inspected here. Transport or
            // service faults surface as exceptions rather than as a status.
            return base.Channel.CreateList(groupInfo);
        }
        
        /// <summary>
        /// Asynchronous form of CreateList over the same channel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateListAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.CreateListAsync(groupInfo);
        }
        
        /// <summary>
        /// Removal takes the same ExchangeGroupSettingPDto as creation and returns a StatusPDto
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveList(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.RemoveList(groupInfo);
        }
        
        /// <summary>
        /// Task-returning twin of RemoveList.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.RemoveListAsync(groupInfo);
        }
        
        /// <summary>
        /// The single-member form carries everything in groupInfo because it has no second
        /// parameter. AddMemberToListBulk below takes a separate MemberListPDto instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddMemberToList(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.AddMemberToList(groupInfo);
        }
        
        /// <summary>
        /// Asynchronous variant of AddMemberToList.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddMemberToListAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.AddMemberToListAsync(groupInfo);
        }
        
        /// <summary>
        /// Both objects travel in one channel call, so one request adds a whole MemberListPDto
        /// rather than one call per member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddMemberToListBulk(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.MemberListPDto memberListPDto) {
            // The member count is not checked, so an empty or null MemberListPDto still causes a
            // round trip, and the service decides the outcome.
            return base.Channel.AddMemberToListBulk(groupInfo, memberListPDto);
        }
        
        /// <summary>
        /// Task form of AddMemberToListBulk, with both arguments forwarded in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddMemberToListBulkAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.MemberListPDto memberListPDto) {
            return base.Channel.AddMemberToListBulkAsync(groupInfo, memberListPDto);
        }
        
        /// <summary>
        /// Counterpart of AddMemberToList, driven by groupInfo alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMemberFromList(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.RemoveMemberFromList(groupInfo);
        }
        
        /// <summary>
        /// Asynchronous variant of RemoveMemberFromList.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMemberFromListAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.RemoveMemberFromListAsync(groupInfo);
        }
        
        /// <summary>
        /// Returns ExchangeDistributionGroupListPDto, the only call here with that result type,
        /// built from whatever groupInfo holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeDistributionGroupListPDto GetAllLists(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetAllLists(groupInfo);
        }
        
        /// <summary>
        /// Task-based GetAllLists; the whole list arrives in one reply, with no paging at this
        /// level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeDistributionGroupListPDto> GetAllListsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetAllListsAsync(groupInfo);
        }
        
        /// <summary>
        /// Bulk removal mirrors AddMemberToListBulk: group and member list go out together in one
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMemberFromListBulk(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.MemberListPDto memberListPDto) {
            return base.Channel.RemoveMemberFromListBulk(groupInfo, memberListPDto);
        }
        
        /// <summary>
        /// Asynchronous form of RemoveMemberFromListBulk.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMemberFromListBulkAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.MemberListPDto memberListPDto) {
            return base.Channel.RemoveMemberFromListBulkAsync(groupInfo, memberListPDto);
        }
        
        /// <summary>
        /// Returns MemberListPDto, the same type the bulk add and remove calls take. A fetched
        /// member list can therefore be passed straight back to them, for example to remove every
        /// current member in one request.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.MemberListPDto GetListMembers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListMembers(groupInfo);
        }
        
        /// <summary>
        /// Task-returning twin of GetListMembers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MemberListPDto> GetListMembersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListMembersAsync(groupInfo);
        }
        
        /// <summary>
        /// Takes ExchAdvancePropertiesPDto, the type GetListSettings returns, so settings can be
        /// read, changed and sent back. These are two separate calls with no locking here, so a
        /// change made by someone else between them is not detected by this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateListSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdateListSettings(groupInfo, oProperties);
        }
        
        /// <summary>
        /// Asynchronous form of UpdateListSettings; the argument order (group first, properties
        /// second) matches the synchronous call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateListSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdateListSettingsAsync(groupInfo, oProperties);
        }
        
        /// <summary>
        /// One request fetches the whole ExchAdvancePropertiesPDto for the list described by
        /// groupInfo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetListSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListSettings(groupInfo);
        }
        
        /// <summary>
        /// Task form of GetListSettings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetListSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListSettingsAsync(groupInfo);
        }
        
        /// <summary>
        /// The membership answer comes back as a StatusPDto, not a bool, so callers must read it
        /// from the DTO. A service that cannot be reached raises an exception rather than a
        /// negative status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto IsUserMemberOfGroup(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.IsUserMemberOfGroup(mailboxInfo);
        }
        
        /// <summary>
        /// Asynchronous variant of IsUserMemberOfGroup with the same mailbox request type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> IsUserMemberOfGroupAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.IsUserMemberOfGroupAsync(mailboxInfo);
        }
        
        /// <summary>
        /// The new administrator must be carried inside groupInfo, since this call has no other
        /// parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateListAdministrator(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.UpdateListAdministrator(groupInfo);
        }
        
        /// <summary>
        /// Task-returning twin of UpdateListAdministrator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateListAdministratorAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.UpdateListAdministratorAsync(groupInfo);
        }
        
        /// <summary>
        /// Returns EmailAddressListPDto, the only result of that type in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto GetListEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListEmailAddresses(groupInfo);
        }
        
        /// <summary>
        /// Asynchronous form of GetListEmailAddresses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto> GetListEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListEmailAddressesAsync(groupInfo);
        }
        
        /// <summary>
        /// The address to add travels inside groupInfo, as with the delete and primary-address
        /// calls below; none of them takes a separate address argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.AddListEmailAddress(groupInfo);
        }
        
        /// <summary>
        /// Task form of AddListEmailAddress.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.AddListEmailAddressAsync(groupInfo);
        }
        
        /// <summary>
        /// Deletion uses the same single-DTO shape as addition and returns the service's StatusPDto
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteListEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.DeleteListEmailAddress(groupInfo);
        }
        
        /// <summary>
        /// Asynchronous variant of DeleteListEmailAddress.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteListEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.DeleteListEmailAddressAsync(groupInfo);
        }
        
        /// <summary>
        /// Changing the primary address is a separate call from adding one; this wrapper does not
        /// combine or order them, so a caller needing both must make both calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetListPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.SetListPrimaryEmailAddress(groupInfo);
        }
        
        /// <summary>
        /// Task-returning twin of SetListPrimaryEmailAddress.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetListPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.SetListPrimaryEmailAddressAsync(groupInfo);
        }
        
        /// <summary>
        /// Returns ExchangeRecipientListPDto, the same type that AddListAcceptedSenders and
        /// RemoveListAcceptedSenders take as toUsers, so a fetched list can be sent back directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListAcceptedSenders(groupInfo);
        }
        
        /// <summary>
        /// Asynchronous form of GetListAcceptedSenders.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListAcceptedSendersAsync(groupInfo);
        }
        
        /// <summary>
        /// groupInfo and toUsers go out together in one request. An empty toUsers still makes the
        /// call because nothing here checks it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddListAcceptedSenders(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Task form of AddListAcceptedSenders with identical argument order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddListAcceptedSendersAsync(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Mirror of AddListAcceptedSenders with the same two-argument shape and a StatusPDto
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveListAcceptedSenders(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Asynchronous variant of RemoveListAcceptedSenders.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveListAcceptedSendersAsync(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Rejected senders use the same ExchangeRecipientListPDto type as accepted senders, so the
        /// two are told apart only by which method is called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListRejectedSenders(groupInfo);
        }
        
        /// <summary>
        /// Task-returning twin of GetListRejectedSenders.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
            return base.Channel.GetListRejectedSendersAsync(groupInfo);
        }
        
        /// <summary>
        /// Sends group and recipient list in a single call, like the accepted-sender methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddListRejectedSenders(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Asynchronous form of AddListRejectedSenders.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddListRejectedSendersAsync(groupInfo, toUsers);
        }
        
        /// <summary>
        /// Removal of rejected senders takes the same pair of arguments as adding them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveListRejectedSenders(groupInfo, toUsers);
        }
        
        /// <summary>
        /// The last task-based wrapper: like every other method in this class, it forwards its
        /// arguments unchanged and returns the channel's task unawaited.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveListRejectedSendersAsync(groupInfo, toUsers);
        }
    }
}
