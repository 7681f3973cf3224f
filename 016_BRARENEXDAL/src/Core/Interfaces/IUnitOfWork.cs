/*
 * Defines a disposable unit of work that hands out one repository per entity type as read-only
 * properties, so callers can reach every table from a single object. Most properties are typed
 * IRepository<T>, with AddOrUpdate, Delete by two ints, Get by id and List by an entity used as
 * criteria. A few are typed IRepositoryNew<T>, which adds Delete taking the entity itself.
 * SaveChanges, Save, UserId and the generic repository methods sit beside them. Since the type is
 * IDisposable, the owner disposes it when the work is done.
 */
using System;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Core.Interfaces
{
    /// <summary>
    /// The getters have no setters, so a caller can use the repositories but cannot swap one out
    /// through this interface.
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        #region Repositories properties

        /// <summary>
        /// Users is typed User and SysUsers is typed SysUser; they are separate entity types with
        /// separate repositories.
        /// </summary>
        IRepository<User> Users { get; }

        IRepository<CronJob> CronJobs { get; }

        IRepository<SysUser> SysUsers { get; }

        /// <summary>
        /// The property names here differ from their entity types: UserGeneralProfiles holds
        /// UserProfile and UserBillingProfiles holds BillingProfile. Search by type when looking
        /// for uses.
        /// </summary>
        IRepository<UserProfile> UserGeneralProfiles { get; }

        IRepository<BillingProfile> UserBillingProfiles { get; }

        IRepository<BillingFilterReport> BillingFilterReports { get; }

        IRepository<BillingReports> BillingReports { get; }

        /// <summary>
        /// BillingConfig and UserBillingConfig are different entity types, each with its own
        /// repository.
        /// </summary>
        IRepository<BillingConfig> BillingConfig { get; }

        IRepository<UserBillingConfig> UserBillingConfig { get; }

        /// <summary>
        /// ItemBillingDetails and SoldItemBillingDetails are separate entity types, so changes to
        /// one do not apply to the other.
        /// </summary>
        IRepository<ItemBillingDetails> ItemBillingDetails { get; }

        IRepository<ItemRecurringDurations> ItemRecurringDurations { get; }

        IRepository<RecurringDurations> RecurringDurations { get; }

        IRepository<Invoice> Invoices { get; }

        IRepository<InvoiceItems> InvoiceItems { get; }

        IRepository<InvoiceTaxDetails> InvoiceTaxDetails { get; }

        IRepository<TaxRule> TaxRules { get; }

        IRepository<UserRole> UserRoles { get; }

        IRepository<Platform> Platforms { get; }

        IRepository<HostingService> HostingServices { get; }

        IRepository<State> States { get; }

        IRepository<Country> Countries { get; }

        IRepository<Currency> Currencies { get; }

        IRepository<ConsumedRes2SoldPlan> ConsumedRes2SoldPlans { get; }

        IRepository<Language> Languages { get; }

        IRepository<MenuItem> MenuItems { get; }

        IRepository<UserPermission> UserPermissions { get; }

        IRepository<TypeItems> TypeItems { get; }

        IRepository<AuditLog> AuditLog { get; }

        IRepository<ErrorLog> ErrorLog { get; }

        IRepository<VLAN> VLANs { get; }
        
        IRepository<HcConfigurations> HcConfigurations { get; }

        IRepository<Providers> Providers { get; }

        IRepository<Roles> Roles { get; }

        IRepository<Servers> Servers { get; }
        
        IRepository<ControlServers> ControlServers { get; }

        IRepository<ControlServersConfiguredOperations> ControlServersConfiguredOperations { get; }

        IRepository<ServerRoles> ServerRoles { get; }

        /// <summary>
        /// Resources and Office365Offers are both typed IRepository&lt;Resource&gt;, so they offer
        /// the same operations on the same entity type under two names.
        /// </summary>
        IRepository<Resource> Resources { get; }

        IRepository<CResource> CResources { get; }

        IRepository<CResourceResource> CResourcesResources { get; }

        IRepository<CResourceResourceComponent> CResourceResourceComponents { get; }

        IRepository<Plan> Plans { get; }

        IRepository<SoldPlan> SoldPlans { get; }

        /// <summary>
        /// SoldItemBillingDetails is typed SoldItemBillingDetails, distinct from ItemBillingDetails
        /// above.
        /// </summary>
        IRepository<SoldItemBillingDetails> SoldItemBillingDetails { get; }

        IRepository<PlanResource> PlanResources { get; }

        IRepository<PlanResourceComponent> PlanResourceComponents { get; }

        IRepository<ResourceComponent> ResourceComponents { get; }

        IRepository<ResourceComponentProp> ResourceComponentsProps { get; }

        IRepository<QuotaReport> QuotaReports { get; }

        IRepository<VmOsTemplate> VmOsTemplates { get; }

        IRepository<UserStats> UserStats { get; }

        IRepository<UsersWebsitesStats> UsersWebsitesStats { get; }

        IRepository<PanelStats> PanelStats { get; }

        IRepository<IpAddress> IpAddresses { get; }

        IRepository<NatIpAddress> NatIpAddresses { get; }

        IRepository<VirtualMachine> VirtualMachines { get; }

        IRepository<VmUsageData> VmsUsageData { get; }

        IRepository<CustomMenu> CustomMenus { get; }

        IRepository<OperationJobs> OperationJobs { get; }

        /// <summary>
        /// Addons is typed IRepositoryNew, so it offers Delete with an Addon entity as well as
        /// Delete by id.
        /// </summary>
        IRepositoryNew<Addon> Addons { get; }

        /// <summary>
        /// SnapShots is typed SnapShots, while CloudSnapShot further down is typed CloudSnapShots;
        /// they are separate entity types.
        /// </summary>
        IRepository<SnapShots> SnapShots { get; }

        IRepository<PlansStats> PlanStats { get; }

        IRepository<ServerStats> ServerStats { get; }

        IRepository<ServerRolesStats> ServerRoleStats { get; }

        IRepository<ProgressBar> ProgressBar { get; }

        IRepository<EmailTemplate> EmailTemplates { get; }

        IRepository<MailSettings> MailSettings { get; }

        IRepository<Gateway> Gateways { get; }

        IRepository<GatewayTransactions> GatewayTransactions { get; }

        IRepository<UserGateway> UserGateways { get; }
        
        IRepository<GatewayConfigVariable> GatewayConfigVariables { get; }
        
        IRepository<UserGatewayConfig> UserGatewayConfigs { get; }

        IRepository<Payment> Payments { get; }

        IRepository<GatewayCustomVariable> GatewayCustomVariables { get; }

        /// <summary>
        /// The type is written as Entities.Email, qualified by namespace, while every other entity
        /// uses its bare type name.
        /// </summary>
        IRepository<Entities.Email> Emails { get; }

        IRepository<EmailDeliverySettings> EmailDeliverySettings { get; }

        IRepository<DiskUsageReport> DiskUsageReport { get; }

        IRepository<BandwidthUsageReport> BandwidthUsageReport { get; }

        IRepository<DiskUsage> DiskUsages { get; }

        IRepository<BandWidthUsage> BandWidthUsages { get; }

        /// <summary>
        /// UsersDiskUsageReport and UsersBandwidthUsageReport are both typed
        /// IRepository&lt;UsersUsageReport&gt; and share that entity type.
        /// </summary>
        IRepository<UsersUsageReport> UsersDiskUsageReport { get; }

        IRepository<UsersUsageReport> UsersBandwidthUsageReport { get; }

        /// <summary>
        /// The property is named ViolatedResoure and its type is ViolatedResources; callers must
        /// use the name as written.
        /// </summary>
        IRepository<ViolatedResources> ViolatedResoure { get; }

        IRepository<QueuedOperation> QueuedOperation { get; }

        IRepository<Message> Messages { get; }

        IRepository<MessageUser> MessageUsers { get; }

        IRepository<MessageReply> MessageReplies { get; }

        IRepository<TroubleTickets> Tickets { get; }

        IRepository<TicketCategories> TicketCategories { get; }

        IRepository<TicketResponse> TicketResponse { get; }

        IRepository<TicketAttachment> TicketAttachments { get; }

        /// <summary>
        /// PlanVisibile is typed PlanVisibility.
        /// </summary>
        IRepository<PlanVisibility> PlanVisibile { get; }

        IRepository<EmailTag> EmailTags { get; }

        IRepository<ServerResourcesReport> ServerResourcesReport { get; }

        IRepository<CustomField> CustomFields { get; }

        /// <summary>
        /// AuthTokens is typed Token.
        /// </summary>
        IRepository<Token> AuthTokens { get; }

        IRepository<DefaultServerBinding> DefaultServerBindings { get; }

        IRepository<ExgMailbox> ExgMailboxes { get; }

        IRepository<ResourceProperty> ResourceProperty { get; }

        IRepository<ExgMailboxDatabase> ExgMailBoxDatabase { get; }
        
        IRepository<Organization> Organizations { get; }

        IRepository<ExchangeMailDomain> ExchangeMailDomains { get; }

        IRepository<KeyValuePairVerifcation> KeyValuesPairVerifcation { get; }

        IRepository<ArchiveMailbox> ArchiveMailboxes { get; }

        IRepository<MailboxStatsReport> MailboxStatsReport { get; }

        IRepository<ExchangeMailboxReport> ExchangeMailboxReport { get; }

        IRepository<IaasBucketConfig> IaasBucketConfig { get; }

        IRepository<IaasBucketBilling> IaasBucketBilling { get; }

        IRepository<IaasBucketFile> IaasBucketFile { get; }

        IRepository<Widget> Widgets { get; }

        IRepository<TroubleTicketsStats> TroubleTicketsStats { get; }

        IRepository<Notification> Notifications { get; }

        IRepository<Website> Websites { get; }

        IRepository<SiteproConfig> SiteproConfigs { get; }

        IRepository<SpamExpertsConfig> SpamExpertsConfigs { get; }

        IRepository<SpamExpertsDomain> SpamExpertsDomains { get; }

        IRepository<ParkedDomain> ParkedDomains { get; }

        /// <summary>
        /// DedicatedServerSettings is typed IRepositoryNew, so it also offers Delete with a
        /// DedicatedServerSetting entity.
        /// </summary>
        IRepositoryNew<DedicatedServerSetting> DedicatedServerSettings { get; }

        IRepository<LoadBalancerSetting> LoadBalancerSettings { get; }

        IRepository<CustomerSetting> CustomerSettings { get; }

        /// <summary>
        /// FtpUsers is typed IRepositoryNew and also offers Delete with an FtpUser entity.
        /// </summary>
        IRepositoryNew<FtpUser> FtpUsers { get; }

        IRepository<ExchangeCustomReport> ExchangeCustomReports { get; }

        IRepository<ExchangeDistributionList> ExchangeDistributionLists { get; }

        IRepository<ExchangeMailContact> ExchangeMailContacts { get; }

        IRepository<ResellerDns> ResellerDns { get; }

        /// <summary>
        /// DnsZone is typed IRepositoryNew and also offers Delete with a DnsZone entity.
        /// </summary>
        IRepositoryNew<DnsZone> DnsZone { get; }

        IRepository<Ssl> Ssl { get; }

        IRepository<MailDomain> MailDomains { get; }

        IRepository<MailBox> MailBoxes { get; }

        IRepository<ExchangePublicFolder> PublicFolders { get; }

        IRepository<ExchangePfMailbox> ExchangePfMailboxes { get; }

        IRepository<Database> Databases { get; }

        IRepository<DatabaseUser> DatabaseUsers { get; }

        IRepository<LogRotation> LogRotation { get; }

        IRepository<DatabaseTask> DatabaseTasks { get; }

        IRepository<O365User> O365Users { get; }

        IRepository<O365Subscription> O365Subscriptions { get; }

        /// <summary>
        /// ClusterConfigurations is typed IRepositoryNew and also offers Delete with a
        /// ClusterConfiguration entity.
        /// </summary>
        IRepositoryNew<ClusterConfiguration> ClusterConfigurations { get; }
        
        IRepository<SharePointSite> SharePointSites { get; }

        IRepository<SharePointUser> SharePointUsers { get; }

        IRepository<SharePointWebApplication> SharePointWebApplications { get; }
        
        /// <summary>
        /// Rbx is typed RbxSettings; RbxServerLogging, further down, is typed RbxLogging.
        /// </summary>
        IRepository<RbxSettings> Rbx { get; }

        IRepository<LineUri> LineUris { get; }

        IRepository<SkypeServerPool> SkypeServerPools { get; }

        IRepository<SipDomain> SipDomains { get; }

        IRepository<SkypeUser> SkypeUsers { get; }

        /// <summary>
        /// ApplicationServices is typed SkypeApplicationService, although its name lacks the Skype
        /// prefix the other Skype properties carry.
        /// </summary>
        IRepository<SkypeApplicationService> ApplicationServices { get; }

        IRepository<SkypeGroup> SkypeGroups { get; }

        IRepository<SkypeQueue> SkypeQueues { get; }

        IRepository<SkypeWorkflow>SkypeWorkflows { get; }

        IRepository<TriggerEntities> TriggerEntities { get; }

        IRepository<TriggersTags> TriggersTags { get; }

        IRepository<TriggerActions> TriggerActions { get; }

        IRepository<Triggers> Triggers { get; }

        IRepository<RbxLogging> RbxServerLogging { get; }

        IRepository<DynamicReportResult> DynamicReportResult { get; }

        IRepository<DynamicReports> DynamicReports { get; }

        IRepository<DynamicReportsColumn> DynamicReportsColumn { get; }

        /// <summary>
        /// Filters is typed IRepositoryNew&lt;DynamicReportsFilter&gt;, so it also offers Delete
        /// with a filter entity.
        /// </summary>
        IRepositoryNew<DynamicReportsFilter> Filters { get; }

        /// <summary>
        /// The entity type here is named Repository. It is distinct from the generic
        /// Repository&lt;T&gt; that GenericRepository and GetRepository return below.
        /// </summary>
        IRepository<Repository> Repositories { get; }

        /// <summary>
        /// AdTrusts is typed ActiveDirectoryTrust and AdObjects is typed ActiveDirectoryObject.
        /// </summary>
        IRepository<ActiveDirectoryTrust> AdTrusts { get; }

        IRepository<ActiveDirectoryObject> AdObjects { get; }

        IRepository<Resource> Office365Offers { get; }

        IRepository<DomainRegistrants> DomainRegistrants { get; }

        IRepository<DomainRegistrantConfiguration> DomainRegistrantConfiguration { get; }

        /// <summary>
        /// DomainTLDs is typed IRepositoryNew and also offers Delete with a DomainTLDs entity.
        /// </summary>
        IRepositoryNew<DomainTLDs> DomainTLDs { get; }

        IRepository<DomainRegistrantPrivacy> DomainRegistrantPrivacy { get; }

        IRepository<RegisteredDomains> RegisteredDomains { get; }

        IRepository<TransferedDomains> TransferedDomains { get; }

        IRepository<DomainTLDPrices> DomainTLDPrices { get; }

        IRepository<PermissionCategory> PermissionCategories { get; }

        IRepository<PermissionCategoryPermissions> PermissionCategoryPermissions { get; }

        /// <summary>
        /// HostPanelAccess is typed IRepositoryNew and also offers Delete with a HostPanelAccess
        /// entity.
        /// </summary>
        IRepositoryNew<HostPanelAccess> HostPanelAccess { get; }

        IRepository<AuthSetting> AuthSetting { get; }

        IRepository<CreditCardTypes> CreditCardTypes { get; }

        IRepository<CloudOsTemplate> CloudOsTemplate { get; }

        IRepository<CloudVirtualMachine> CloudVirtualMachine { get; }

        /// <summary>
        /// CloudSnapShot is typed CloudSnapShots, a separate entity type from SnapShots above.
        /// </summary>
        IRepository<CloudSnapShots> CloudSnapShot { get; }

        IRepository<SkypeUserPolicy> SkypeUserPolicies { get; }

        IRepository<ExchangeMigrationEndpoint> ExchangeMigrationEndpoint { get; }

        IRepository<AutoSignup> AutoSignup { get; }
        #endregion

        /// <summary>
        /// SaveChanges returns a bool, while Save, declared further down, returns nothing.
        /// </summary>
        bool SaveChanges();

        /// <summary>
        /// The user the work is done for.
        /// </summary>
        int UserId { get; set; }

        /// <summary>
        /// The generic repository of an entity table, in this unit of work.
        /// </summary>
        Repository<T> GenericRepository<T>() where T : class, new();

        /// <summary>
        /// The same repository, by the name the Office 365 SharePoint site transaction calls it.
        /// </summary>
        Repository<T> GetRepository<T>() where T : class, new();

        /// <summary>
        /// Commits the work done (SaveChanges).
        /// </summary>
        void Save();
    }
}
