/*
 * Gives callers the public-folder and resource-mailbox operations of IExchangeServerService
 * through a WCF client. Each method passes its arguments to base.Channel, the proxy that
 * ClientBase builds, and returns whatever that proxy returns. Most operations come in pairs: a
 * blocking call and a Task-returning call with the same name plus Async. The only state involved
 * is what ClientBase keeps, so whether a call can go through depends on the channel being open,
 * faulted or closed. No argument is checked here, so null or half-filled DTOs reach the channel
 * exactly as given.
 */
namespace BRARENEX.Provisioning.Endpoints.ExchangeServerService {
    public partial class ExchangeServerServiceClient : System.ServiceModel.ClientBase<IExchangeServerService>, IExchangeServerService {
        
        /// <summary>
        /// Only the Task-returning form of this operation appears here. The method is not async; it
        /// hands back the channel's Task without awaiting it. A failure of the remote call
        /// therefore shows up as a faulted Task when the caller awaits it. A failure while reading
        /// base.Channel, for example on a faulted client, is thrown straight out of this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MailDisablePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            // base.Channel is ClientBase's proxy for IExchangeServerService. On a fresh client,
            // the first call through it also opens the channel, so that first call carries the
            // connection cost.
            return base.Channel.MailDisablePublicFolderAsync(pfInfo);
        }
        
        /// <summary>
        /// This blocking form holds the calling thread until the channel returns an
        /// EmailAddressPDto or throws. The result is returned without a null check, so callers must
        /// test it before reading its fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressPDto GetPFEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            // The NoInlining attribute on every wrapper stops the JIT from folding the wrapper
            // into its caller. Each operation therefore keeps its own frame in stack traces and
            // profiler output.
            return base.Channel.GetPFEmailAddress(pfInfo);
        }
        
        /// <summary>
        /// This is the same remote operation as GetPFEmailAddress, called through the Task-based
        /// contract member. Both forms take the same ExchangePFSettingPDto, so switching between
        /// them does not change how the request is built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressPDto> GetPFEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            // Returned without await, so the method captures no synchronization context; any
            // continuation is up to the caller.
            return base.Channel.GetPFEmailAddressAsync(pfInfo);
        }
        
        /// <summary>
        /// The answer is an ExchangePublicFolderPDto, not a StatusPDto. A failed lookup can only be
        /// seen in that object or in an exception from the channel; nothing here turns one into the
        /// other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePublicFolderPDto GetPFType(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPFType(pfInfo);
        }
        
        /// <summary>
        /// This Task-returning twin of GetPFType sends the same request. Its result needs the same
        /// checks once the Task completes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePublicFolderPDto> GetPFTypeAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPFTypeAsync(pfInfo);
        }
        
        /// <summary>
        /// The request is the single-folder ExchangePFSettingPDto, but the answer is a list DTO. An
        /// empty list and a null result both come back unchanged, so callers must handle both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePublicFoldersListPDto GetPublicFoldersQuota(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFoldersQuota(pfInfo);
        }
        
        /// <summary>
        /// This Task form of the quota query is forwarded without await, in the same way as the
        /// other async wrappers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePublicFoldersListPDto> GetPublicFoldersQuotaAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFoldersQuotaAsync(pfInfo);
        }
        
        /// <summary>
        /// pfInfo picks the folder and oProperties carries the new values. Both go to the channel
        /// in the same positions. Their types differ, so a call with the arguments swapped does not
        /// compile. The returned StatusPDto is the service's verdict; nothing is checked locally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdatePublicFolderSettings(pfInfo, oProperties);
        }
        
        /// <summary>
        /// The async form of UpdatePublicFolderSettings forwards both arguments unchanged. Until
        /// the returned Task completes, the caller has no status to inspect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdatePublicFolderSettingsAsync(pfInfo, oProperties);
        }
        
        /// <summary>
        /// Returns the same ExchAdvancePropertiesPDto type that UpdatePublicFolderSettings accepts,
        /// so one object can be read, edited and sent back. GetPublicFolderMailSettings and
        /// GetPFMailboxSettings return this type too, and the object itself does not record which
        /// call produced it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto GetPublicFolderSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderSettings(pfInfo);
        }
        
        /// <summary>
        /// This is the Task-based read of the same settings. The DTO becomes available only after
        /// the caller awaits it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto> GetPublicFolderSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderSettingsAsync(pfInfo);
        }
        
        /// <summary>
        /// This is a separate remote operation from UpdatePublicFolderSettings, even though the
        /// parameter types are identical. The compiler cannot catch a call made to the wrong one of
        /// the two, so the method name is the only guard.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderMailSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdatePublicFolderMailSettings(pfInfo, oProperties);
        }
        
        /// <summary>
        /// The async form of the mail-settings update is forwarded as is. Exceptions from the
        /// remote side surface through the returned Task.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderMailSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdatePublicFolderMailSettingsAsync(pfInfo, oProperties);
        }
        
        /// <summary>
        /// Reads into the shared ExchAdvancePropertiesPDto type. A DTO obtained here pairs by name
        /// with UpdatePublicFolderMailSettings, not with UpdatePublicFolderSettings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto GetPublicFolderMailSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderMailSettings(pfInfo);
        }
        
        /// <summary>
        /// Task-based counterpart of GetPublicFolderMailSettings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto> GetPublicFolderMailSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderMailSettingsAsync(pfInfo);
        }
        
        /// <summary>
        /// Returns an EmailAddressListPDto for the same input on which GetPFEmailAddress returns a
        /// single EmailAddressPDto. Callers that need every address use this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto GetPublicFolderEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderEmailAddresses(pfInfo);
        }
        
        /// <summary>
        /// Async form of the address listing, forwarded without await.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto> GetPublicFolderEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderEmailAddressesAsync(pfInfo);
        }
        
        /// <summary>
        /// pfInfo is the only argument, so any address this operation acts on can only travel
        /// inside that DTO. DeletePublicFolderEmailAddress and SetPublicFolderPrimaryEmailAddress
        /// below have the same one-argument shape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.AddPublicFolderEmailAddress(pfInfo);
        }
        
        /// <summary>
        /// Async form of the add; its StatusPDto arrives only when the Task completes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.AddPublicFolderEmailAddressAsync(pfInfo);
        }
        
        /// <summary>
        /// Removal also takes only pfInfo, so the address to remove must be carried inside it. The
        /// outcome is reported only through the returned StatusPDto or an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolderEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.DeletePublicFolderEmailAddress(pfInfo);
        }
        
        /// <summary>
        /// Async form of the delete, forwarded without await.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.DeletePublicFolderEmailAddressAsync(pfInfo);
        }
        
        /// <summary>
        /// Changing the primary address uses the same single-DTO shape, so pfInfo must identify
        /// both the folder and the address before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetPublicFolderPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.SetPublicFolderPrimaryEmailAddress(pfInfo);
        }
        
        /// <summary>
        /// Async form of the primary-address change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetPublicFolderPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.SetPublicFolderPrimaryEmailAddressAsync(pfInfo);
        }
        
        /// <summary>
        /// Returns an ExchangeRecipientListPDto, the same type that AddPublicFolderAcceptedSenders
        /// and RemovePublicFolderAcceptedSenders take as toUsers. A list read here can therefore be
        /// trimmed and passed straight back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderAcceptedSenders(pfInfo);
        }
        
        /// <summary>
        /// Task-based read of the accepted-sender list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetPublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderAcceptedSendersAsync(pfInfo);
        }
        
        /// <summary>
        /// toUsers goes across as one list in a single call. The caller gets one StatusPDto for the
        /// whole list, not one per recipient, and how partial success is reported is up to the
        /// service.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddPublicFolderAcceptedSenders(pfInfo, toUsers);
        }
        
        /// <summary>
        /// The async add of accepted senders forwards both arguments unchanged, in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddPublicFolderAcceptedSendersAsync(pfInfo, toUsers);
        }
        
        /// <summary>
        /// Removal takes the same pfInfo and toUsers pair as the add. The two calls differ only by
        /// name, so the compiler cannot catch a mix-up between them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemovePublicFolderAcceptedSenders(pfInfo, toUsers);
        }
        
        /// <summary>
        /// Async form of the accepted-sender removal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemovePublicFolderAcceptedSendersAsync(pfInfo, toUsers);
        }
        
        /// <summary>
        /// This rejected-sender read mirrors the accepted-sender read, with the same request and
        /// result types. Nothing here keeps a recipient from appearing in both lists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetPublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderRejectedSenders(pfInfo);
        }
        
        /// <summary>
        /// Task-based read of the rejected-sender list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetPublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderRejectedSendersAsync(pfInfo);
        }
        
        /// <summary>
        /// Adds the recipients in toUsers to the rejected list in one call, with a single
        /// StatusPDto as the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddPublicFolderRejectedSenders(pfInfo, toUsers);
        }
        
        /// <summary>
        /// Async form of the rejected-sender add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddPublicFolderRejectedSendersAsync(pfInfo, toUsers);
        }
        
        /// <summary>
        /// Removes the given recipients from the rejected list. The signature is identical to the
        /// add, so only the method name tells the two apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemovePublicFolderRejectedSenders(pfInfo, toUsers);
        }
        
        /// <summary>
        /// Async form of the rejected-sender removal, forwarded without await.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemovePublicFolderRejectedSendersAsync(pfInfo, toUsers);
        }
        
        /// <summary>
        /// Returns a PfForwardingListPDto, but UpdatePublicFolderForwardingAddresses takes an
        /// ExchangeMailboxForwardingPDto. The read result cannot be passed back to the update
        /// without building the other type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.PfForwardingListPDto GetPublicFolderForwardingAddresses(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderForwardingAddresses(pfInfo);
        }
        
        /// <summary>
        /// Task-based read of the forwarding list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.PfForwardingListPDto> GetPublicFolderForwardingAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderForwardingAddressesAsync(pfInfo);
        }
        
        /// <summary>
        /// The new forwarding settings travel in forwardingInfo next to pfInfo. Both are forwarded
        /// unchanged, and the service's answer comes back as a StatusPDto.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderForwardingAddresses(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxForwardingPDto forwardingInfo) {
            return base.Channel.UpdatePublicFolderForwardingAddresses(pfInfo, forwardingInfo);
        }
        
        /// <summary>
        /// Async form of the forwarding update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderForwardingAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxForwardingPDto forwardingInfo) {
            return base.Channel.UpdatePublicFolderForwardingAddressesAsync(pfInfo, forwardingInfo);
        }
        
        /// <summary>
        /// The boolean bIsExcludedFromServingHierarchy goes to the channel exactly as passed. It
        /// has no default here, so every caller must choose a value explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreatePublicFolderMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy) {
            return base.Channel.CreatePublicFolderMailbox(pfInfo, bIsExcludedFromServingHierarchy);
        }
        
        /// <summary>
        /// The async create forwards pfInfo and the flag unchanged and returns the channel's Task
        /// directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreatePublicFolderMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy) {
            return base.Channel.CreatePublicFolderMailboxAsync(pfInfo, bIsExcludedFromServingHierarchy);
        }
        
        /// <summary>
        /// Mailbox deletion needs only pfInfo. This wrapper has no confirmation step, so the call
        /// goes out as soon as it is made.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolderMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.DeletePublicFolderMailbox(pfInfo);
        }
        
        /// <summary>
        /// Async form of the public-folder mailbox delete.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.DeletePublicFolderMailboxAsync(pfInfo);
        }
        
        /// <summary>
        /// This is a third read that returns ExchAdvancePropertiesPDto from an
        /// ExchangePFSettingPDto. It pairs by name with UpdatePFMailboxSettings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto GetPFMailboxSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPFMailboxSettings(pfInfo);
        }
        
        /// <summary>
        /// Task-based read of the public-folder mailbox settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto> GetPFMailboxSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPFMailboxSettingsAsync(pfInfo);
        }
        
        /// <summary>
        /// Takes the same argument pair as the two public-folder settings updates above. A
        /// properties object read from another getter compiles here just as well, so the caller
        /// must keep track of where it came from.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePFMailboxSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdatePFMailboxSettings(pfInfo, oProperties);
        }
        
        /// <summary>
        /// Async form of the mailbox settings update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePFMailboxSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdatePFMailboxSettingsAsync(pfInfo, oProperties);
        }
        
        /// <summary>
        /// Returns an ExchangeRecipientListPDto listing public-folder mailboxes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetPublicFolderMailboxes(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderMailboxes(pfInfo);
        }
        
        /// <summary>
        /// Task-based counterpart of GetPublicFolderMailboxes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetPublicFolderMailboxesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderMailboxesAsync(pfInfo);
        }
        
        /// <summary>
        /// Has exactly the same parameter and return types as GetPublicFolderMailboxes but calls a
        /// separate remote operation. Only the name decides which one runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetPublicFolderMailboxesEx(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderMailboxesEx(pfInfo);
        }
        
        /// <summary>
        /// Async form of GetPublicFolderMailboxesEx, forwarded without await.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetPublicFolderMailboxesExAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo) {
            return base.Channel.GetPublicFolderMailboxesExAsync(pfInfo);
        }
        
        /// <summary>
        /// Resource mailboxes are created from an ExchangeMailboxSettingsPDto. The call returns a
        /// MailboxStatusPDto rather than the StatusPDto used by the public-folder calls, so the two
        /// results are read differently.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxStatusPDto CreateResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.CreateResourceMailbox(mbxSettingsPDto);
        }
        
        /// <summary>
        /// The async create of a resource mailbox returns the channel's Task directly. A
        /// synchronous failure while reaching the channel is thrown from this method rather than
        /// placed in the Task.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxStatusPDto> CreateResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.CreateResourceMailboxAsync(mbxSettingsPDto);
        }
        
        /// <summary>
        /// This is the only public-folder call here keyed by an OrganizationalUnitPDto instead of
        /// folder settings. The answer comes as a StatusPDto, so whether the folder exists must be
        /// read from that DTO.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckPublicFolderExists(BRARENEX.Common.Provisioning.Dtos.Exchange.OrganizationalUnitPDto orgUnitPDto) {
            return base.Channel.CheckPublicFolderExists(orgUnitPDto);
        }
        
        /// <summary>
        /// Async form of the existence check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckPublicFolderExistsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.OrganizationalUnitPDto orgUnitPDto) {
            return base.Channel.CheckPublicFolderExistsAsync(orgUnitPDto);
        }
        
        /// <summary>
        /// Lists resource mailboxes for a whole ExchangeOrganizationPDto. It is the only call here
        /// whose input is an organization DTO.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceMailboxListPDto GetResourceMailboxList(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto exgOrgPDto) {
            return base.Channel.GetResourceMailboxList(exgOrgPDto);
        }
        
        /// <summary>
        /// Task-based form of the resource mailbox listing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceMailboxListPDto> GetResourceMailboxListAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto exgOrgPDto) {
            return base.Channel.GetResourceMailboxListAsync(exgOrgPDto);
        }
        
        /// <summary>
        /// The mailbox is identified by its ExchangeMailboxSettingsPDto and the delegates by
        /// toUsers. Both are forwarded in the same order, and one StatusPDto covers the whole list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto, toUsers);
        }
        
        /// <summary>
        /// Async form of the delegate add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddDelegatesForResourceMailboxAsync(exgMbxMailboxSettingsPDto, toUsers);
        }
        
        /// <summary>
        /// Returns a ResourceDelegateListPDto rather than the ExchangeRecipientListPDto that the
        /// add and remove calls take. Removing delegates found here means building a recipient list
        /// from them first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceDelegateListPDto GetDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) {
            return base.Channel.GetDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto);
        }
        
        /// <summary>
        /// Task-based read of the delegates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceDelegateListPDto> GetDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) {
            return base.Channel.GetDelegatesForResourceMailboxAsync(exgMbxMailboxSettingsPDto);
        }
        
        /// <summary>
        /// Delegate removal has the same argument pair as AddDelegatesForResourceMailbox, so only
        /// the method name separates the two.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto, toUsers);
        }
        
        /// <summary>
        /// Async form of the delegate removal, forwarded without await.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveDelegatesForResourceMailboxAsync(exgMbxMailboxSettingsPDto, toUsers);
        }
        
        /// <summary>
        /// Sends the recipients in toUsers for the book-in policy of the mailbox described by
        /// mbxSettingsPDto. The answer is a single StatusPDto.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxBookInPolicyRequest(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddResourceMailboxBookInPolicyRequest(mbxSettingsPDto, toUsers);
        }
        
        /// <summary>
        /// Async form of the book-in policy add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxBookInPolicyRequestAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddResourceMailboxBookInPolicyRequestAsync(mbxSettingsPDto, toUsers);
        }
        
        /// <summary>
        /// Returns a PolicyUserListPDto, while the book-in add and remove calls take an
        /// ExchangeRecipientListPDto. A conversion is needed before a read result can be sent back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.PolicyUserListPDto GetResourceMailboxBookInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetResourceMailboxBookInPolicyUsers(mbxSettingsPDto);
        }
        
        /// <summary>
        /// Task-based read of the book-in policy users.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.PolicyUserListPDto> GetResourceMailboxBookInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetResourceMailboxBookInPolicyUsersAsync(mbxSettingsPDto);
        }
        
        /// <summary>
        /// Removes the given recipients from the book-in policy. It has the same argument types as
        /// the add, so the compiler cannot catch a call to the wrong one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxBookInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveResourceMailboxBookInPolicyUsers(mbxSettingsPDto, toUsers);
        }
        
        /// <summary>
        /// Async form of the book-in policy removal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxBookInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveResourceMailboxBookInPolicyUsersAsync(mbxSettingsPDto, toUsers);
        }
        
        /// <summary>
        /// Adds the recipients in toUsers to the request-in policy. This follows the same shape as
        /// the book-in calls, keyed by mbxSettingsPDto.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddResourceMailboxRequestInPolicyUsers(mbxSettingsPDto, toUsers);
        }
        
        /// <summary>
        /// Async form of the request-in policy add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddResourceMailboxRequestInPolicyUsersAsync(mbxSettingsPDto, toUsers);
        }
        
        /// <summary>
        /// Returns the request-in policy users as a PolicyUserListPDto, which is a different type
        /// from the toUsers list that the add and remove calls accept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.PolicyUserListPDto GetResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetResourceMailboxRequestInPolicyUsers(mbxSettingsPDto);
        }
        
        /// <summary>
        /// Task-based read of the request-in policy users.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.PolicyUserListPDto> GetResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetResourceMailboxRequestInPolicyUsersAsync(mbxSettingsPDto);
        }
        
        /// <summary>
        /// Only the blocking form of this removal appears here, so the calling thread waits until
        /// the channel returns a StatusPDto or throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.RemoveResourceMailboxRequestInPolicyUsers(mbxSettingsPDto, toUsers);
        }
    }
}
