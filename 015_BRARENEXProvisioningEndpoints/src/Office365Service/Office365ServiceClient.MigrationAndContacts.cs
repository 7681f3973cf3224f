/*
 * Forwards Skype Online policy queries, Exchange migration endpoint and batch operations, group
 * send-as and send-on-behalf permissions, mail contact settings and resource mailbox calls to a
 * remote service over a WCF channel. Every method hands its arguments unchanged to the matching
 * member of base.Channel and returns that member's result. That member is the IOffice365Service
 * channel that ClientBase keeps for this client instance, so all calls on one instance share one
 * channel and its state. Most operations come as a blocking method plus a Task-returning twin with
 * the same result type. No ordering, validation or error handling is added here, and faults from
 * the channel reach the caller.
 */
namespace BRARENEX.Provisioning.Endpoints.Office365Service
{
  public partial class Office365ServiceClient : System.ServiceModel.ClientBase<IOffice365Service>, IOffice365Service
	{
    /// <summary>
    /// The NoInlining attribute, repeated on every method here, stops the JIT from folding the
    /// wrapper into its caller. Each proxy call therefore keeps its own stack frame and shows by
    /// name in stack traces. GetBroadcastMeetingPolicies sends the SkypeOnlineUserPolicyPDto as is
    /// and returns the SkypeOnlinePolicyListPDto that the channel produces.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetBroadcastMeetingPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
      // If the client was never opened, ClientBase opens the channel on this first use, so the
      // first call also bears connection setup. Once that channel has faulted, calls through it
      // keep failing until a new client instance is created.
      return base.Channel.GetBroadcastMeetingPolicies(userPolicy);
    }
    
    /// <summary>
    /// The channel's Task is returned directly rather than awaited, so the wrapper builds no async
    /// state machine and adds no continuation. A fault stored in the task surfaces only where the
    /// caller awaits it. For example, await GetBroadcastMeetingPoliciesAsync(p) yields a
    /// SkypeOnlinePolicyListPDto, the same type the blocking form returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetBroadcastMeetingPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
      return base.Channel.GetBroadcastMeetingPoliciesAsync(userPolicy);
    }
    
    /// <summary>
    /// Dial-out policies use the same input and result types as the broadcast meeting call above.
    /// One SkypeOnlineUserPolicyPDto can therefore be sent to both, and only the remote operation
    /// invoked differs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetOnlineDialOutPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
      return base.Channel.GetOnlineDialOutPolicies(userPolicy);
    }
    
    /// <summary>
    /// The blocking and async forms go through the same base.Channel. Mixing them on one client
    /// instance therefore shares that channel's open or faulted state.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetOnlineDialOutPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
      return base.Channel.GetOnlineDialOutPoliciesAsync(userPolicy);
    }
    
    /// <summary>
    /// Unlike the two policy calls above, this returns a SkypeOnlineUserPoliciesListPDto, a type
    /// separate from SkypeOnlinePolicyListPDto. Results of the other policy calls cannot stand in
    /// for it without conversion.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPoliciesListPDto GetSkypeOnlineUserPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
      return base.Channel.GetSkypeOnlineUserPolicies(userPolicy);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPoliciesListPDto> GetSkypeOnlineUserPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
      return base.Channel.GetSkypeOnlineUserPoliciesAsync(userPolicy);
    }
    
    /// <summary>
    /// This begins the migration group: each call from here through GetMigrationBatchDetailAsync
    /// takes an ExchangeSettingsPDto named cred first. The wrapper keeps no session or stored copy
    /// of it, so the caller must supply it on every call. The remote outcome comes back in the
    /// StatusPDto, while channel-level failures arrive as exceptions.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateExchangeMigrationEndpoint(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMigrationEndpointPDto endpointInfo) {
      return base.Channel.CreateExchangeMigrationEndpoint(cred, endpointInfo);
    }
    
    /// <summary>
    /// The endpoint description travels as an ExchangeMigrationEndpointPDto, separate from cred, so
    /// one credentials object can be reused for several endpoints. This wrapper alters neither
    /// argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateExchangeMigrationEndpointAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMigrationEndpointPDto endpointInfo) {
      return base.Channel.CreateExchangeMigrationEndpointAsync(cred, endpointInfo);
    }
    
    /// <summary>
    /// The second parameter is named endpointInfo but holds a NewMigrationBatchPDto, not the
    /// ExchangeMigrationEndpointPDto taken by CreateExchangeMigrationEndpoint. Nothing here checks
    /// that an endpoint was created first, so any such dependency is left to the service.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateMigrationBatch(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, BRARENEX.Common.Provisioning.Dtos.Office365.NewMigrationBatchPDto endpointInfo) {
      return base.Channel.CreateMigrationBatch(cred, endpointInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateMigrationBatchAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, BRARENEX.Common.Provisioning.Dtos.Office365.NewMigrationBatchPDto endpointInfo) {
      return base.Channel.CreateMigrationBatchAsync(cred, endpointInfo);
    }
    
    /// <summary>
    /// Lists batches for the endpoint named by the endpointName string. The name goes over the wire
    /// untouched, so case, surrounding spaces, null and empty strings are handled however the
    /// service handles them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchListPDto GetMigrationBatches(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string endpointName) {
      return base.Channel.GetMigrationBatches(cred, endpointName);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchListPDto> GetMigrationBatchesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string endpointName) {
      return base.Channel.GetMigrationBatchesAsync(cred, endpointName);
    }
    
    /// <summary>
    /// StartMigrationBatch, CompleteMigrationBatch and RemoveMigrationBatch share one shape: cred
    /// plus a batchName string, returning a StatusPDto. The wrapper keeps no record of which
    /// batches were started. Calling them out of order, or twice, is therefore checked only by the
    /// service, if at all.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto StartMigrationBatch(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return base.Channel.StartMigrationBatch(cred, batchName);
    }
    
    /// <summary>
    /// For example, StartMigrationBatchAsync(cred, "Batch1") returns at once with the channel's
    /// Task&lt;StatusPDto&gt;. Awaiting that task yields the status once the remote call replies.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> StartMigrationBatchAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return base.Channel.StartMigrationBatchAsync(cred, batchName);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto CompleteMigrationBatch(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return base.Channel.CompleteMigrationBatch(cred, batchName);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CompleteMigrationBatchAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return base.Channel.CompleteMigrationBatchAsync(cred, batchName);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMigrationBatch(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return base.Channel.RemoveMigrationBatch(cred, batchName);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMigrationBatchAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return base.Channel.RemoveMigrationBatchAsync(cred, batchName);
    }
    
    /// <summary>
    /// Users are listed per batch through the batchName string and come back as a
    /// MigrationUserListPDto, so this call is keyed by batch rather than by endpoint.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.MigrationUserListPDto GetMigrationUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return base.Channel.GetMigrationUsers(cred, batchName);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MigrationUserListPDto> GetMigrationUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return base.Channel.GetMigrationUsersAsync(cred, batchName);
    }
    
    /// <summary>
    /// RemoveMigrationUser names the user by a plain string and passes no batch name. The user is
    /// identified on its own, and the resulting StatusPDto carries the outcome.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMigrationUser(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string migrationUser) {
      return base.Channel.RemoveMigrationUser(cred, migrationUser);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMigrationUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string migrationUser) {
      return base.Channel.RemoveMigrationUserAsync(cred, migrationUser);
    }
    
    /// <summary>
    /// GetMigrationBatchDetail returns one MigrationBatchInfoPDto for a single named batch.
    /// GetMigrationBatches, by contrast, returns a MigrationBatchListPDto covering every batch
    /// under an endpoint.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchInfoPDto GetMigrationBatchDetail(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return base.Channel.GetMigrationBatchDetail(cred, batchName);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchInfoPDto> GetMigrationBatchDetailAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return base.Channel.GetMigrationBatchDetailAsync(cred, batchName);
    }
    
    /// <summary>
    /// The send-on-behalf and send-as methods identify the group through an
    /// ExchangeGroupSettingPDto. GetListsSendOnBehalfUsers returns an ExchangeRecipientListPDto,
    /// the same type the add and remove methods accept as toUsers. A fetched list can therefore be
    /// edited and sent back without conversion.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetListsSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
      return base.Channel.GetListsSendOnBehalfUsers(groupInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetListsSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
      return base.Channel.GetListsSendOnBehalfUsersAsync(groupInfo);
    }
    
    /// <summary>
    /// Add and Remove take the group and the recipients as separate arguments, and the whole
    /// toUsers list travels in one remote call. The service alone decides how a list with some
    /// unusable entries is applied.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
      return base.Channel.AddListSendOnBehalfUsers(groupInfo, toUsers);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
      return base.Channel.AddListSendOnBehalfUsersAsync(groupInfo, toUsers);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
      return base.Channel.RemoveListSendOnBehalfUsers(groupInfo, toUsers);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
      return base.Channel.RemoveListSendOnBehalfUsersAsync(groupInfo, toUsers);
    }
    
    /// <summary>
    /// The send-as methods take their users as an ExchangeRecipientListPDto named permissionUsers.
    /// GetListSendAsPermission, however, returns an ExchangePermissionUserListPDto, a different
    /// type. A list read from it must be converted before it can go to AddListSendAsPermission or
    /// RemoveListSendAsPermission.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto permissionUsers) {
      return base.Channel.AddListSendAsPermission(groupInfo, permissionUsers);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto permissionUsers) {
      return base.Channel.AddListSendAsPermissionAsync(groupInfo, permissionUsers);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto permissionUsers) {
      return base.Channel.RemoveListSendAsPermission(groupInfo, permissionUsers);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto permissionUsers) {
      return base.Channel.RemoveListSendAsPermissionAsync(groupInfo, permissionUsers);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePermissionUserListPDto GetListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
      return base.Channel.GetListSendAsPermission(groupInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePermissionUserListPDto> GetListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
      return base.Channel.GetListSendAsPermissionAsync(groupInfo);
    }
    
    /// <summary>
    /// The contact calls identify the mail contact through one ExchangeContactSettingPDto.
    /// CreateContact, DeleteContact and DisableContact take nothing else, so every detail the
    /// service needs for them must already sit in that object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateContact(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.CreateContact(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateContactAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.CreateContactAsync(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteContact(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.DeleteContact(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteContactAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.DeleteContactAsync(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto DisableContact(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.DisableContact(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DisableContactAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.DisableContactAsync(contactInfo);
    }
    
    /// <summary>
    /// UpdateContactAdvancedSettings takes an ExchAdvancePropertiesPDto, the same type
    /// GetContactAdvancedSettings returns, which allows a fetch, edit and send-back round trip. The
    /// two are separate remote calls with nothing held between them, so this client does not detect
    /// a change made elsewhere in between.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateContactAdvancedSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
      return base.Channel.UpdateContactAdvancedSettings(contactInfo, oProperties);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateContactAdvancedSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
      return base.Channel.UpdateContactAdvancedSettingsAsync(contactInfo, oProperties);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetContactAdvancedSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.GetContactAdvancedSettings(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetContactAdvancedSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.GetContactAdvancedSettingsAsync(contactInfo);
    }
    
    /// <summary>
    /// The general settings follow the same read-modify-write pairing, using
    /// ExchGeneralPropertiesPDto for both the update argument and the GetContactGeneralSettings
    /// result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateContactGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto oProperties) {
      return base.Channel.UpdateContactGeneralSettings(contactInfo, oProperties);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateContactGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto oProperties) {
      return base.Channel.UpdateContactGeneralSettingsAsync(contactInfo, oProperties);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto GetContactGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.GetContactGeneralSettings(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto> GetContactGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.GetContactGeneralSettingsAsync(contactInfo);
    }
    
    /// <summary>
    /// The sender list is an ExchangeRecipientListPDto named szSenders.
    /// GetMailContactAcceptedSenders returns that same type, so its result can feed
    /// RemoveContactAcceptedSenders directly. Add and Remove each send the whole list in a single
    /// call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddContactAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return base.Channel.AddContactAcceptedSenders(contactInfo, szSenders);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddContactAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return base.Channel.AddContactAcceptedSendersAsync(contactInfo, szSenders);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveContactAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return base.Channel.RemoveContactAcceptedSenders(contactInfo, szSenders);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveContactAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return base.Channel.RemoveContactAcceptedSendersAsync(contactInfo, szSenders);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetMailContactAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.GetMailContactAcceptedSenders(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetMailContactAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.GetMailContactAcceptedSendersAsync(contactInfo);
    }
    
    /// <summary>
    /// The rejected-sender methods mirror the accepted-sender ones with distinct remote operations.
    /// Nothing on this side checks that an address is not placed in both lists.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddContactRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return base.Channel.AddContactRejectedSenders(contactInfo, szSenders);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddContactRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return base.Channel.AddContactRejectedSendersAsync(contactInfo, szSenders);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveContactRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return base.Channel.RemoveContactRejectedSenders(contactInfo, szSenders);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveContactRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return base.Channel.RemoveContactRejectedSendersAsync(contactInfo, szSenders);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetMailContactRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.GetMailContactRejectedSenders(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetMailContactRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.GetMailContactRejectedSendersAsync(contactInfo);
    }
    
    /// <summary>
    /// GetContactEmailAddresses returns an EmailAddressListPDto. AddContactEmailAddress,
    /// RemoveContactEmailAddress and SetContactPrimaryEmailAddress take only the
    /// ExchangeContactSettingPDto, so the address each one acts on has to be placed inside
    /// contactInfo before the call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto GetContactEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.GetContactEmailAddresses(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto> GetContactEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.GetContactEmailAddressesAsync(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddContactEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.AddContactEmailAddress(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddContactEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.AddContactEmailAddressAsync(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveContactEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.RemoveContactEmailAddress(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveContactEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.RemoveContactEmailAddressAsync(contactInfo);
    }
    
    /// <summary>
    /// Nothing here chains these address calls. When several are needed, such as adding an address
    /// and then making it primary, the caller orders them and awaits each async form before
    /// starting the next.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetContactPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.SetContactPrimaryEmailAddress(contactInfo);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetContactPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return base.Channel.SetContactPrimaryEmailAddressAsync(contactInfo);
    }
    
    /// <summary>
    /// Resource mailbox calls use an ExchangeMailboxSettingsPDto for a single mailbox.
    /// CreateResourceMailbox returns only a StatusPDto, so mailbox data is read back through
    /// GetResourceMailboxList.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
      return base.Channel.CreateResourceMailbox(mbxSettingsPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
      return base.Channel.CreateResourceMailboxAsync(mbxSettingsPDto);
    }
    
    /// <summary>
    /// CheckPublicFolderExists is keyed by an OrganizationalUnitPDto, unlike the mailbox calls
    /// around it. Its answer comes back inside a StatusPDto rather than as a bool, so the caller
    /// reads that object to learn the result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckPublicFolderExists(BRARENEX.Common.Provisioning.Dtos.Office365.OrganizationalUnitPDto orgUnitPDto) {
      return base.Channel.CheckPublicFolderExists(orgUnitPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckPublicFolderExistsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.OrganizationalUnitPDto orgUnitPDto) {
      return base.Channel.CheckPublicFolderExistsAsync(orgUnitPDto);
    }
    
    /// <summary>
    /// Listing is scoped by an ExchangeOrganizationPDto rather than a mailbox settings object, and
    /// the result is one ResourceMailboxListPDto.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxListPDto GetResourceMailboxList(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeOrganizationPDto exgOrgPDto) {
      return base.Channel.GetResourceMailboxList(exgOrgPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxListPDto> GetResourceMailboxListAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeOrganizationPDto exgOrgPDto) {
      return base.Channel.GetResourceMailboxListAsync(exgOrgPDto);
    }
    
    /// <summary>
    /// AddDelegatesForResourceMailbox takes the same settings type as CreateResourceMailbox plus an
    /// ExchangeRecipientListPDto of users, all sent in one call. Only a blocking form of this call
    /// appears here, so it holds the calling thread until the service replies.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
      return base.Channel.AddDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto, toUsers);
    }
  }
}
