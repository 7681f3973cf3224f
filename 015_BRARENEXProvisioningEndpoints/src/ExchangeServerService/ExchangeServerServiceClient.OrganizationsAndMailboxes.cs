/*
 * Exposes a service contract as a WCF client proxy, split across partial declarations of one
 * class. Every method in this part passes its arguments unchanged to `base.Channel` and returns
 * whatever that call returns, with no checks, retries, caching or conversion in between. Most
 * operations come in pairs: a synchronous method that blocks the caller until the reply arrives,
 * and a Task-returning method that hands back the channel's task without awaiting it. All calls
 * share the one channel that `ClientBase` holds for this instance. If that channel faults, later
 * calls through the same proxy fail until a new client instance is built. Each wrapper carries the
 * NoInlining attribute, so the JIT keeps it as its own frame rather than folding it into the
 * caller.
 */
namespace BRARENEX.Provisioning.Endpoints.ExchangeServerService {
    public partial class ExchangeServerServiceClient : System.ServiceModel.ClientBase<IExchangeServerService>, IExchangeServerService {
        
        /// <summary>
        /// Hands back the channel's Task directly, without `async`/`await`, so no state machine is
        /// built here. Errors raised while the channel builds the request can throw from this call
        /// itself; errors from the remote side or the transport appear when the returned task is
        /// awaited. Both arguments go through unchecked, so a null settings object or recipient
        /// list reaches serialization as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            // The `Channel` property of `ClientBase` opens the proxy's channel on first use if it
            // is not already open, so the first call through any method here can also pay the cost
            // of opening the connection.
            return base.Channel.RemoveResourceMailboxRequestInPolicyUsersAsync(mbxSettingsPDto, toUsers);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies or the binding's send timeout runs
        /// out. A timeout raises `TimeoutException` rather than returning a status object. Success
        /// or failure of the remote check comes back only inside the `StatusPDto`, which this
        /// wrapper passes on without reading.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckConnectivity(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.CheckConnectivity(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Task form of the connectivity check. Because the task is returned without `await`, no
        /// synchronization context is captured at this level. The caller's `await` decides where
        /// the continuation runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.CheckConnectivityAsync(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Returns the deserialized list object from the reply as is. An empty list and a null
        /// reference are both passed through, so callers must handle each one themselves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.DomainControllerListPDto GetDomainControllers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetDomainControllers(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Same request as the synchronous lookup, but the thread is released while the call is in
        /// flight. Passing a null settings object is not caught here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.DomainControllerListPDto> GetDomainControllersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetDomainControllersAsync(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Every server-list query in this block takes the same settings DTO and returns the same
        /// list type. They differ only in which contract operation is called, so a mixed-up call
        /// compiles without complaint and shows up only in the data returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto GetClientAccessServers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetClientAccessServers(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Returns the channel's task unchanged. Cancelling it is not possible through this
        /// signature because no token is accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto> GetClientAccessServersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetClientAccessServersAsync(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Synchronous server query. WCF fault contracts or communication errors reach the caller
        /// as exceptions (`FaultException`, `CommunicationException`) instead of as an empty list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto GetExchangeServers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetExchangeServers(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Task-returning twin of the server query above. Any fault from the service is stored in
        /// the task and rethrown at the `await`.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto> GetExchangeServersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetExchangeServersAsync(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Forwards the settings unchanged. The choice of servers, and any filtering of them,
        /// happens entirely on the service side, not in this proxy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto GetMailboxServers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetMailboxServers(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Non-blocking form of the query above. Several of these calls can be started on the same
        /// proxy and awaited together, since each one just returns a separate task from the shared
        /// channel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto> GetMailboxServersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetMailboxServersAsync(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Forwards the settings to the same-named operation and returns its list as received.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto GetPublicFolderServers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetPublicFolderServers(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Task twin of the public-folder server query, with the same pass-through behaviour for
        /// faults and nulls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto> GetPublicFolderServersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetPublicFolderServersAsync(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// The organization DTO is serialized and sent as it stands. Required fields are neither
        /// defaulted nor checked before sending. The outcome is reported through the returned
        /// `StatusPDto`, unless the call faults, in which case an exception is thrown instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateVirtualOrganization(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgInfo) {
            return base.Channel.CreateVirtualOrganization(orgInfo);
        }
        
        /// <summary>
        /// Asynchronous creation request. If a caller fires this and never awaits the task, any
        /// failure in it goes unobserved.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateVirtualOrganizationAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgInfo) {
            // Unlike the status returned on success, a transport failure here leaves the proxy's
            // channel faulted. After that, every other method on this instance fails too, until a
            // new client is created.
            return base.Channel.CreateVirtualOrganizationAsync(orgInfo);
        }
        
        /// <summary>
        /// Removal request taking the same DTO type as creation. Which organization is affected
        /// depends only on the DTO's contents, which this method does not inspect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteVirtualOrganization(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgInfo) {
            return base.Channel.DeleteVirtualOrganization(orgInfo);
        }
        
        /// <summary>
        /// Task form of the organization removal, returned straight from the channel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteVirtualOrganizationAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgInfo) {
            return base.Channel.DeleteVirtualOrganizationAsync(orgInfo);
        }
        
        /// <summary>
        /// The answer to the existence check travels inside a `StatusPDto` rather than as a bool. A
        /// caller has to read the status fields to tell "absent" from "failed", and this proxy does
        /// not interpret them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckVirtualOrganizationExists(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgInfo) {
            return base.Channel.CheckVirtualOrganizationExists(orgInfo);
        }
        
        /// <summary>
        /// Asynchronous existence check for an organization, returned without awaiting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckVirtualOrganizationExistsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgInfo) {
            return base.Channel.CheckVirtualOrganizationExistsAsync(orgInfo);
        }
        
        /// <summary>
        /// The mail-domain operations from here down all take the same domain DTO type and return a
        /// `StatusPDto`. The proxy applies no ordering between them, so any sequencing, such as
        /// checking before adding, is up to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckMailDomainExists(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.CheckMailDomainExists(domainInfo);
        }
        
        /// <summary>
        /// Task form of the mail-domain existence check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckMailDomainExistsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.CheckMailDomainExistsAsync(domainInfo);
        }
        
        /// <summary>
        /// Sends the domain DTO to the add operation as is. Calling it twice for the same domain
        /// makes two separate remote calls; any handling of duplicates belongs to the service.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddOrganizationMailDomain(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.AddOrganizationMailDomain(domainInfo);
        }
        
        /// <summary>
        /// Asynchronous add of an organization mail domain, with the same pass-through behaviour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddOrganizationMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.AddOrganizationMailDomainAsync(domainInfo);
        }
        
        /// <summary>
        /// Takes the same DTO type as the add operation but calls a separate contract operation, so
        /// the two cannot be swapped by changing the DTO alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ImportOrganizationMailDomain(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.ImportOrganizationMailDomain(domainInfo);
        }
        
        /// <summary>
        /// Task twin of the domain import, passing the channel's task back unawaited.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ImportOrganizationMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.ImportOrganizationMailDomainAsync(domainInfo);
        }
        
        /// <summary>
        /// Forwards a domain removal. This wrapper does not call the recipient-removal operation
        /// below, so removing a domain does not by itself run that step from the client side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteOrganizationMailDomain(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.DeleteOrganizationMailDomain(domainInfo);
        }
        
        /// <summary>
        /// Asynchronous domain removal. Faults surface at the caller's `await`.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteOrganizationMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.DeleteOrganizationMailDomainAsync(domainInfo);
        }
        
        /// <summary>
        /// Recipient removal for a domain, keyed only by the domain DTO. Nothing here limits or
        /// confirms the scope before the request is sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteMailDomainRecipients(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.DeleteMailDomainRecipients(domainInfo);
        }
        
        /// <summary>
        /// Task form of the recipient removal for a domain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteMailDomainRecipientsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.DeleteMailDomainRecipientsAsync(domainInfo);
        }
        
        /// <summary>
        /// Sends the domain DTO, including whatever type value it carries, to the update operation
        /// unchanged. Out-of-range values are not caught on the client side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateMailDomainType(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.UpdateMailDomainType(domainInfo);
        }
        
        /// <summary>
        /// Asynchronous form of the domain type update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateMailDomainTypeAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo) {
            return base.Channel.UpdateMailDomainTypeAsync(domainInfo);
        }
        
        /// <summary>
        /// Returns the list of policy settings exactly as deserialized from the reply. This proxy
        /// keeps no copy of it between calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyListPDto GetAllActiveSyncPoliciesSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetAllActiveSyncPoliciesSettings(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Task form of the policy listing, returned directly from the channel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyListPDto> GetAllActiveSyncPoliciesSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetAllActiveSyncPoliciesSettingsAsync(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Uses its own DTO type for per-user settings rather than the general mailbox settings DTO
        /// used by the getter below. A value read through one must be mapped into the other before
        /// it can be written back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserActiveSyncSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxActiveSyncSettingsPDto asSettingsPDto) {
            return base.Channel.UpdateUserActiveSyncSettings(asSettingsPDto);
        }
        
        /// <summary>
        /// Asynchronous update of a user's ActiveSync settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserActiveSyncSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxActiveSyncSettingsPDto asSettingsPDto) {
            return base.Channel.UpdateUserActiveSyncSettingsAsync(asSettingsPDto);
        }
        
        /// <summary>
        /// Returns a list type even though it is keyed by one mailbox settings object, so callers
        /// may get zero, one or several entries back and must handle each case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxActiveSyncSettingsListPDto GetUserActiveSyncSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetUserActiveSyncSettings(mbxSettingsPDto);
        }
        
        /// <summary>
        /// Task twin of the ActiveSync settings read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxActiveSyncSettingsListPDto> GetUserActiveSyncSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto) {
            return base.Channel.GetUserActiveSyncSettingsAsync(mbxSettingsPDto);
        }
        
        /// <summary>
        /// The command DTO is passed through and the command result is returned as received. Unlike
        /// most operations in this part, it has no Task-returning twin among these methods, so
        /// calling it always blocks the caller until the reply or a timeout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeCommandResultPDto InvokeExchangeCommand(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeCommandPDto command) {
            return base.Channel.InvokeExchangeCommand(command);
        }
        
        /// <summary>
        /// Database listing keyed by the same settings DTO used for the server queries. The
        /// returned list is passed back unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabaseListPDto GetMailboxDatabases(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetMailboxDatabases(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Asynchronous database listing, returned without awaiting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabaseListPDto> GetMailboxDatabasesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto) {
            return base.Channel.GetMailboxDatabasesAsync(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Returns a `MailboxStatusPDto` rather than the plain `StatusPDto` that most other
        /// operations return, so callers handling results generically must allow for the different
        /// type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxStatusPDto CreateUser(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.CreateUser(mailboxInfo);
        }
        
        /// <summary>
        /// Task form of user creation. As with the other async methods, a lost or unawaited task
        /// hides any fault from the service.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxStatusPDto> CreateUserAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.CreateUserAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Deletion takes the same mailbox settings DTO used for creation. Which account is removed
        /// is decided by that DTO's contents on the service side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteUser(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.DeleteUser(mailboxInfo);
        }
        
        /// <summary>
        /// Asynchronous user deletion, returned straight from the channel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteUserAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.DeleteUserAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Reads the general properties as a separate DTO. That DTO is the second argument
        /// `UpdateUserGeneralSettings` expects, so a read-modify-write goes through these two calls
        /// in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto GetUserGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserGeneralSettings(mailboxInfo);
        }
        
        /// <summary>
        /// Task form of the general settings read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto> GetUserGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserGeneralSettingsAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Both the mailbox identity and the properties object are sent as given. Nothing here
        /// merges them with current values, so any field the caller leaves unset is sent in that
        /// state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto oProperties) {
            return base.Channel.UpdateUserGeneralSettings(mailboxInfo, oProperties);
        }
        
        /// <summary>
        /// Asynchronous update of general properties, with both arguments forwarded unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto oProperties) {
            return base.Channel.UpdateUserGeneralSettingsAsync(mailboxInfo, oProperties);
        }
        
        /// <summary>
        /// Advanced properties come back in their own DTO, separate from the general ones. A full
        /// read of a user therefore takes two round trips.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto GetUserAdvSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserAdvSettings(mailboxInfo);
        }
        
        /// <summary>
        /// Task form of the advanced settings read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto> GetUserAdvSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserAdvSettingsAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Write counterpart of `GetUserAdvSettings`. The properties DTO is sent whole, with no
        /// comparison against the stored values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserAdvSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdateUserAdvSettings(mailboxInfo, oProperties);
        }
        
        /// <summary>
        /// Asynchronous update of advanced properties.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserAdvSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties) {
            return base.Channel.UpdateUserAdvSettingsAsync(mailboxInfo, oProperties);
        }
        
        /// <summary>
        /// Takes only the mailbox settings. Enabling or disabling an archive after creation goes
        /// through `UpdateArchiveMailbox` and its flag instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateArchiveMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.CreateArchiveMailbox(mailboxInfo);
        }
        
        /// <summary>
        /// Task form of archive creation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateArchiveMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.CreateArchiveMailboxAsync(mailboxInfo);
        }
        
        /// <summary>
        /// The bool is serialized as a plain value. `false` and `true` both reach the service, and
        /// this method does not branch on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateArchiveMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled) {
            return base.Channel.UpdateArchiveMailbox(mailboxInfo, isEnabled);
        }
        
        /// <summary>
        /// Asynchronous form of the archive update, passing the flag through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateArchiveMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled) {
            return base.Channel.UpdateArchiveMailboxAsync(mailboxInfo, isEnabled);
        }
        
        /// <summary>
        /// Returns a list DTO for archive settings, so an empty list is a possible reply that
        /// callers should expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeArchiveMailboxListPDto GetArchiveMailboxSetting(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetArchiveMailboxSetting(mailboxInfo);
        }
        
        /// <summary>
        /// Task twin of the archive settings read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeArchiveMailboxListPDto> GetArchiveMailboxSettingAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetArchiveMailboxSettingAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Unlike the other archive methods, this one takes the archive DTO type rather than the
        /// mailbox settings DTO. Quota values are sent without range checks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateArchiveMailboxQuota(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeArchiveMailboxPDto mailboxInfo) {
            return base.Channel.UpdateArchiveMailboxQuota(mailboxInfo);
        }
        
        /// <summary>
        /// Asynchronous archive quota update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateArchiveMailboxQuotaAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeArchiveMailboxPDto mailboxInfo) {
            return base.Channel.UpdateArchiveMailboxQuotaAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Returns mailbox details rather than a status object. The caller receives a description
        /// of the mailbox as the service reports it after the disable call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxDetailsPDto DisableMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.DisableMailbox(mailboxInfo);
        }
        
        /// <summary>
        /// Task form of the disable call, returned unawaited.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxDetailsPDto> DisableMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.DisableMailboxAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Re-enable request, reporting back through a plain `StatusPDto`.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto EnableMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.EnableMailbox(mailboxInfo);
        }
        
        /// <summary>
        /// Asynchronous form of the enable call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> EnableMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.EnableMailboxAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Reads details for a disabled mailbox using the same details type that `DisableMailbox`
        /// returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxDetailsPDto GetDisabledMailboxDetails(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetDisabledMailboxDetails(mailboxInfo);
        }
        
        /// <summary>
        /// Task twin of the disabled-mailbox details read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxDetailsPDto> GetDisabledMailboxDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetDisabledMailboxDetailsAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Address list for one mailbox, returned as deserialized. Order and duplicates are
        /// whatever the service sends.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto GetUserEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserEmailAddresses(mailboxInfo);
        }
        
        /// <summary>
        /// Asynchronous address listing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto> GetUserEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserEmailAddressesAsync(mailboxInfo);
        }
        
        /// <summary>
        /// The address to add travels inside the mailbox settings DTO, because there is no separate
        /// address parameter. The caller must set it there before calling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.AddUserEmailAddress(mailboxInfo);
        }
        
        /// <summary>
        /// Task form of adding an address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.AddUserEmailAddressAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Removal works the same way: the target address is read by the service from the settings
        /// DTO, not from a separate argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteUserEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.DeleteUserEmailAddress(mailboxInfo);
        }
        
        /// <summary>
        /// Asynchronous address removal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteUserEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.DeleteUserEmailAddressAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Primary-address change, keyed by the settings DTO like the add and remove operations. No
        /// order between these three is enforced here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.SetPrimaryEmailAddress(mailboxInfo);
        }
        
        /// <summary>
        /// Task form of the primary-address change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.SetPrimaryEmailAddressAsync(mailboxInfo);
        }
        
        /// <summary>
        /// The password DTO is passed to the channel as is. How it is protected on the wire depends
        /// on the binding's security settings, not on this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ChangeUserPassword(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxPasswordPDto userMailboxPasswordPDto) {
            return base.Channel.ChangeUserPassword(userMailboxPasswordPDto);
        }
        
        /// <summary>
        /// Asynchronous password change, returned straight from the channel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ChangeUserPasswordAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxPasswordPDto userMailboxPasswordPDto) {
            return base.Channel.ChangeUserPasswordAsync(userMailboxPasswordPDto);
        }
        
        /// <summary>
        /// Returns the current delegate recipients as a list DTO, which is the same type the add
        /// operation below accepts as input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetUserSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserSendOnBehalfUsers(mailboxInfo);
        }
        
        /// <summary>
        /// Task twin of the delegate listing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetUserSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo) {
            return base.Channel.GetUserSendOnBehalfUsersAsync(mailboxInfo);
        }
        
        /// <summary>
        /// Sends the mailbox and the recipient list together in one request. An empty list is still
        /// sent, and its effect is decided by the service.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            return base.Channel.AddUserSendOnBehalfUsers(mailboxInfo, toUsers);
        }
        
        /// <summary>
        /// Asynchronous form of adding delegates, with the same unawaited task pattern as every
        /// other Task-returning method in this part.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers) {
            // Both arguments go to the channel unchanged, and any fault is rethrown when the
            // returned task is awaited.
            return base.Channel.AddUserSendOnBehalfUsersAsync(mailboxInfo, toUsers);
        }
    }
}
