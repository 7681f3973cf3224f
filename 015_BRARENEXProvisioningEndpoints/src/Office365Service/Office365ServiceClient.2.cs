namespace BRARENEX.Provisioning.Endpoints.Office365Service
{
  public partial class Office365ServiceClient : System.ServiceModel.ClientBase<IOffice365Service>, IOffice365Service
	{
    /// <summary>
    /// Each operation comes as a synchronous method and an Async twin with the same parameters,
    /// both on IOffice365Service. A change to one signature must be made to the twin and to the
    /// interface too, or the class stops compiling. NoInlining keeps every member as its own JIT
    /// frame, so it shows by name in stack traces and can be hooked per method.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetBroadcastMeetingPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetBroadcastMeetingPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto GetOnlineDialOutPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto> GetOnlineDialOutPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlinePolicyListPDto>);
    }
    
    /// <summary>
    /// Unlike the two calls above, this returns SkypeOnlineUserPoliciesListPDto, not
    /// SkypeOnlinePolicyListPDto. The two result types are not interchangeable at the call site.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPoliciesListPDto GetSkypeOnlineUserPolicies(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPoliciesListPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPoliciesListPDto> GetSkypeOnlineUserPoliciesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPolicyPDto userPolicy) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.SkypeOnlineUserPoliciesListPDto>);
    }
    
    /// <summary>
    /// The migration operations from here on take the ExchangeSettingsPDto credentials first and
    /// the target second. Keep that order when adding members, because the paired Async methods and
    /// the interface follow it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateExchangeMigrationEndpoint(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMigrationEndpointPDto endpointInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateExchangeMigrationEndpointAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMigrationEndpointPDto endpointInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    /// <summary>
    /// The second parameter is named endpointInfo but its type is NewMigrationBatchPDto. Go by the
    /// type when building the argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateMigrationBatch(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, BRARENEX.Common.Provisioning.Dtos.Office365.NewMigrationBatchPDto endpointInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateMigrationBatchAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, BRARENEX.Common.Provisioning.Dtos.Office365.NewMigrationBatchPDto endpointInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    /// <summary>
    /// Batches are looked up by endpointName, while the start, complete, remove and detail calls
    /// below take a batchName. Do not pass one name where the other is expected.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchListPDto GetMigrationBatches(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string endpointName) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchListPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchListPDto> GetMigrationBatchesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string endpointName) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchListPDto>);
    }
    
    /// <summary>
    /// StartMigrationBatch, CompleteMigrationBatch and RemoveMigrationBatch share one shape:
    /// credentials plus a batch name, returning StatusPDto. The caller decides the order in which
    /// they run.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto StartMigrationBatch(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> StartMigrationBatchAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto CompleteMigrationBatch(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CompleteMigrationBatchAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMigrationBatch(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMigrationBatchAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.MigrationUserListPDto GetMigrationUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.MigrationUserListPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MigrationUserListPDto> GetMigrationUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MigrationUserListPDto>);
    }
    
    /// <summary>
    /// This takes a single migrationUser string, not a list. Removing several users means one call
    /// per user.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMigrationUser(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string migrationUser) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMigrationUserAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string migrationUser) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchInfoPDto GetMigrationBatchDetail(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchInfoPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchInfoPDto> GetMigrationBatchDetailAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto cred, string batchName) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.MigrationBatchInfoPDto>);
    }
    
    /// <summary>
    /// The group send permission calls all take an ExchangeGroupSettingPDto that names the group.
    /// The add and remove forms also take an ExchangeRecipientListPDto of the users affected.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetListsSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetListsSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    /// <summary>
    /// Send-as is kept apart from send-on-behalf. Its getter returns ExchangePermissionUserListPDto
    /// rather than ExchangeRecipientListPDto, so the result of GetListSendAsPermission cannot be
    /// fed straight back into the add or remove calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto permissionUsers) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto permissionUsers) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto permissionUsers) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto permissionUsers) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePermissionUserListPDto GetListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePermissionUserListPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePermissionUserListPDto> GetListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeGroupSettingPDto groupInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangePermissionUserListPDto>);
    }
    
    /// <summary>
    /// The contact operations are keyed by ExchangeContactSettingPDto alone. The same DTO
    /// identifies the contact for create, delete, disable and every settings or address call that
    /// follows.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateContact(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateContactAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteContact(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteContactAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto DisableContact(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DisableContactAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    /// <summary>
    /// Advanced and general settings use separate DTOs, ExchAdvancePropertiesPDto and
    /// ExchGeneralPropertiesPDto. Each update has a matching getter that returns the same type, so
    /// a read-modify-write round trip keeps to one pair.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateContactAdvancedSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateContactAdvancedSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto oProperties) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto GetContactAdvancedSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto> GetContactAdvancedSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchAdvancePropertiesPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateContactGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto oProperties) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateContactGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto oProperties) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto GetContactGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto> GetContactGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchGeneralPropertiesPDto>);
    }
    
    /// <summary>
    /// Accepted and rejected senders are two separate lists, each with its own add, remove and get.
    /// The add and remove calls take the same ExchangeRecipientListPDto type that the getters
    /// return.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddContactAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddContactAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveContactAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveContactAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetMailContactAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetMailContactAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddContactRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddContactRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveContactRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveContactRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto szSenders) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto GetMailContactRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto> GetMailContactRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto GetContactEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto> GetContactEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.EmailAddressListPDto>);
    }
    
    /// <summary>
    /// The address add, remove and set-primary calls take only the contact DTO, so the address in
    /// question has to be carried inside contactInfo. GetContactEmailAddresses returns the list as
    /// EmailAddressListPDto.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddContactEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddContactEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveContactEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveContactEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetContactPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetContactPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeContactSettingPDto contactInfo) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    /// <summary>
    /// CreateResourceMailbox takes the same ExchangeMailboxSettingsPDto type that
    /// AddDelegatesForResourceMailbox uses to name the mailbox.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    /// <summary>
    /// The public folder check is keyed by OrganizationalUnitPDto, and its answer comes back as a
    /// StatusPDto rather than a bool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckPublicFolderExists(BRARENEX.Common.Provisioning.Dtos.Office365.OrganizationalUnitPDto orgUnitPDto) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckPublicFolderExistsAsync(BRARENEX.Common.Provisioning.Dtos.Office365.OrganizationalUnitPDto orgUnitPDto) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
    }
    
    /// <summary>
    /// Resource mailboxes are listed per ExchangeOrganizationPDto, not per organizational unit as
    /// in the public folder check above.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxListPDto GetResourceMailboxList(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeOrganizationPDto exgOrgPDto) {
      return default(BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxListPDto);
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxListPDto> GetResourceMailboxListAsync(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeOrganizationPDto exgOrgPDto) {
      return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Office365.ResourceMailboxListPDto>);
    }
    
    /// <summary>
    /// Delegates are passed as an ExchangeRecipientListPDto, the same list type used for group
    /// send-on-behalf users.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeRecipientListPDto toUsers) {
      return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
    }
  }
}
