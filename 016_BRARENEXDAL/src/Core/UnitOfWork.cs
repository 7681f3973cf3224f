/*
 * Implements a unit of work around a single UnitOfWorkScope. It hands out generic repositories per
 * entity type, saves through the scope and ends that scope when disposed. The scope either comes
 * in through the constructor or is opened the first time GenericRepository or Repository is
 * called. In both cases the unit of work owns it, and _scope and _scoped record that ownership.
 * FindBy reads through the owned scope when there is one, otherwise through
 * UnitOfWorkScope.Current, otherwise through a short-lived scope of its own. Callers should call
 * SaveChanges before Dispose, because Dispose ends the owned scope and with it any unsaved work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Core
{
    public partial class UnitOfWork : IUnitOfWork, IDisposable
    {
        /// <summary>
        /// True while this unit of work owns a live scope that Dispose must end. The scope
        /// constructor and the first GenericRepository call set it, and Dispose(bool) clears it.
        /// Whenever it is true, _scope is non-null. FindBy checks this flag rather than _scope, so
        /// once the unit of work is disposed, reads stop going through the ended scope.
        /// </summary>
        private bool _scoped;
        /// <summary>
        /// The scope shared by every repository this unit of work hands out. It stays null after
        /// the parameterless constructor until GenericRepository opens one. It is not reset to null
        /// after Dispose, so SaveChanges and GenericRepository still see the same instance
        /// afterwards.
        /// </summary>
        private UnitOfWorkScope _scope;
        private readonly IDatabaseContext _databaseContext;
        private IRepository<User> _userRepository;
        private IRepository<CronJob> _cronJobRepository;
        private IRepository<SysUser> _sysUserRepository;
        private IRepository<UserProfile> _userGeneralProfileRepository;
        private IRepository<BillingFilterReport> _billingFilterReportsRepository;
        private IRepository<BillingProfile> _userBillingProfileRepository;
        private IRepository<BillingReports> _billingReportsRepository;
        private IRepository<BillingConfig> _billingConfigRepository;
        private IRepository<UserBillingConfig> _userBillingConfigRepository;
        private IRepository<ItemBillingDetails> _itemBillingDetailsRepository;
        private IRepository<ItemRecurringDurations> _itemRecurringDurationsRepository;
        private IRepository<RecurringDurations> _recurringDurationsRepository;
        private IRepository<Invoice> _invoicesRepository;
        private IRepository<InvoiceItems> _invoiceItemsRepository;
        private IRepository<InvoiceTaxDetails> _invoiceTaxDetailsRepository;
        private IRepository<TaxRule> _taxRulesRepository;
        private IRepository<Currency> _currenciesRepository;
        private IRepository<ConsumedRes2SoldPlan> _consumedRes2SoldPlansRepository;
        private IRepository<VmUsageData> _vmsUsageDataRepository;
        private IRepository<Platform> _platformsRepository;
        private IRepository<UserRole> _userRolesRepository;
        private IRepository<HostingService> _hostingServicesRepository;
        private IRepository<State> _statesRepository;
        private IRepository<Country> _countriesRepository;
        private IRepository<Language> _languagesRepository;
        private IRepository<MenuItem> _menuItemsRepository;
        private IRepository<TypeItems> _typeItemsRepository;
        private IRepository<AuditLog> _auditLogRepository;
        private IRepository<VLAN> _vlanRepository;
        private IRepository<ErrorLog> _errorLogRepository;
        private IRepository<HcConfigurations> _hcConfigurationsRepository;
        private IRepository<UserPermission> _userPermissionRepository;
        private IRepository<Providers> _providersRepository;
        private IRepository<Roles> _rolesRepository;
        private IRepository<Servers> _serverRepository;
        private IRepository<ControlServers> _controlServersRepository;
        private IRepository<ControlServersConfiguredOperations> _controlServerConfiguredOperationsRepository;
        private IRepository<ServerRoles> _serverRolesRepository;
        private IRepository<Resource> _resourceRepository;
        private IRepository<CResource> _cResourceRepository;
        private IRepository<CResourceResource> _cResourcesResourcesRepository;
        private IRepository<Plan> _planRepository;
        private IRepository<SoldPlan> _soldPlanRepository;
        private IRepository<SoldItemBillingDetails> _soldItemBillingDetailsRepository;
        private IRepository<PlanResource> _planResourcesRepository;
        private IRepository<PlanResourceComponent> _planResourceComponentsRepository;
        private IRepository<ResourceComponent> _resourceComponentsRepository;
        private IRepository<ResourceComponentProp> _resourceComponentsPropsRepository;
        private IRepository<CResourceResourceComponent> _cResourceResourceComponentsRepository;
        private IRepository<QuotaReport> _quotaReportRepository;
        private IRepository<VmOsTemplate> _vmOsTemplateRepository;
        private IRepository<VirtualMachine> _virtualMachineRepository;
        private IRepository<OperationJobs> _operationJobsRepository;
        private IRepository<CustomMenu> _customMenusRepository;
        private IRepositoryNew<Addon> _addonsRepository;
        private IRepository<PanelStats> _panelStatsRepository;
        private IRepository<UserStats> _userStatsRepository;
        private IRepository<UsersWebsitesStats> _usersWebsitesStatsRepository;
        private IRepository<IpAddress> _ipAddressesRepository;
        private IRepository<NatIpAddress> _natIpAddressRepository;
        private IRepository<SnapShots> _snapshotsRepository;
        private IRepository<PlansStats> _planStatsRepository;
        private IRepository<ServerStats> _serverStatsRepository;
        private IRepository<ProgressBar> _progressBarRepository;
        private IRepository<EmailTemplate> _emailTemplateRepository;
        private IRepository<TroubleTicketsStats> _troubleTicketsStatsRepository;
        private IRepository<ServerRolesStats> _serverRoleStatsRepository;
        private IRepository<Entities.Email> _messageLogRepository;
        private IRepository<EmailDeliverySettings> _emailDeliverySettingsRepository;
        private IRepository<DiskUsage> _diskUsageRepository;
        private IRepository<BandWidthUsage> _bandWidthUsageRepository;
        private IRepository<Gateway> _gatewayRepository;
        private IRepository<UserGateway> _userGatewayRepository;
        private IRepository<GatewayConfigVariable> _gatewayConfigVariableRepository;
        private IRepository<UserGatewayConfig> _userGatewayConfigRepository;
        private IRepository<GatewayCustomVariable> _gatewayCustomVariableRepository;
        private IRepository<GatewayTransactions> _gatewayTransactionsRepository;
        private IRepository<ViolatedResources> _violatedResourcesRepository;
        private IRepository<MailSettings> _mailSettingsRepository;
        private IRepository<Payment> _paymentRepository;
        private IRepository<QueuedOperation> _queueOperationRepository;
        private IRepository<DiskUsageReport> _diskUsageReportRepository;
        private IRepository<BandwidthUsageReport> _bandWidthUsageReportRepository;
        private IRepository<UsersUsageReport> _usersDiskUsageReportRepository;
        private IRepository<UsersUsageReport> _usersBandwidthUsageReportRepository;
        private IRepository<Message> _messageRepository;
        private IRepository<MessageUser> _messageUserRepository;
        private IRepository<MessageReply> _messageReplyRepository;
        private IRepository<TicketCategories> _ticketCategoriesRepository;
        private IRepository<TroubleTickets> _ticketsRepository;
        private IRepository<TicketResponse> _ticketResponseRepository;
        private IRepository<TicketAttachment> _ticketAttachmentRepository;
        private IRepository<EmailTag> _emailTagsRepository;
        private IRepository<PlanVisibility> _planVisibilityRepository;
        private IRepository<CustomField> _customFieldRepository;
        private IRepository<ServerResourcesReport> _serverResourceReportRepository;
        private IRepository<Token> _authTokenRepository;
        private IRepository<ResourceProperty> _resourcePropertyRepository;
        private IRepository<ExgMailboxDatabase> _exgMailBoxDatabaseRepository;
        private IRepository<DefaultServerBinding> _defaultServerBindingRepository;
        private IRepository<Organization> _organizationRepository;
        private IRepository<ExchangeMailDomain> _exchangeMailDomainRepository;
        private IRepository<KeyValuePairVerifcation> _keyValuesPairVerifcationRepository;
        private IRepository<ArchiveMailbox> _archiveMailboxRepository;
        private IRepository<MailboxStatsReport> _mailboxStatsReportRepository;
        private IRepository<ExchangeMailboxReport> _exchangeMailboxReportRepository;
        private IRepository<IaasBucketConfig> _iaasBucketConfigRepository;
        private IRepository<IaasBucketBilling> _iaasBucketBillingRepository;
        private IRepository<IaasBucketFile> _iaasBucketFileRepository;
        private IRepository<ExgMailbox> _exgMailboxRepository;
        private IRepository<Widget> _widgetsRepository;
        private IRepository<Notification> _notificationsRepository;
        private IRepository<Website> _websitesRepository;
        private IRepository<SiteproConfig> _siteproConfigRepository;
        private IRepository<SpamExpertsConfig> _spamExpertsConfigRepository;
        private IRepository<SpamExpertsDomain> _spamExpertsDomainRepository;
        private IRepository<ParkedDomain> _parkedDomainRepository;
        private IRepositoryNew<DedicatedServerSetting> _dedicatedServerSettingRepository;
        private IRepository<LoadBalancerSetting> _loadBalancerSettingRepository;
        private IRepository<CustomerSetting> _customerSettingRepository;
        private IRepositoryNew<FtpUser> _ftpUsersRepository;
        private IRepository<ExchangeCustomReport> _exchangeCustomReportRepository;
        private IRepository<ExchangeDistributionList> _exchangeDistributionListRepository;
        private IRepository<ExchangeMailContact> _exchangeMailContactRepository;
        private IRepository<ResellerDns> _resellerDnsRepository;
        private IRepositoryNew<DnsZone> _dnsZoneRepository;
        private IRepository<Ssl> _sslRepository;
        private IRepository<MailDomain> _mailDomainRepository;
        private IRepository<MailBox> _mailBoxRepository;
        private IRepository<ExchangePublicFolder> _publicFolderRepository;
        private IRepository<ExchangePfMailbox> _exchangePfMailboxRepository;
        private IRepository<Database> _databasesRepository;
        private IRepository<DatabaseUser> _databaseUsersRepository;
        private IRepository<LogRotation> _logRotationRepository;
        private IRepository<DatabaseTask> _databaseTasksRepository;
        private IRepository<O365User> _o365UserRepository;
        private IRepository<O365Subscription> _o365SubscriptionRepository;
        private IRepositoryNew<ClusterConfiguration> _clusterConfigurationRepository;
        private IRepository<SharePointSite> _sharePointSiteRepository;
        private IRepository<SharePointUser> _sharePointUserRepository;
        private IRepository<SharePointWebApplication> _sharepointWebApplicationRepository;
        private IRepository<RbxSettings> _rbxRepository;
        private IRepository<LineUri> _rbxLineUriRepository;
        private IRepository<SkypeServerPool> _skypeServerPoolRepository;
        private IRepository<SipDomain> _sipDomainRepository;
        private IRepository<SkypeUser> _skypeUserRepository;
        private IRepository<SkypeApplicationService> _skypeApplicationServiceRepository;
        private IRepository<SkypeGroup> _skypeGroupRepository;
        private IRepository<SkypeQueue> _skypeQueueRepository;
        private IRepository<SkypeWorkflow> _skypeWorkflowRepository;
        private IRepository<RbxLogging> _rbxServerLoggingRepository;
        private IRepository<DynamicReportResult> _dynamicReportResultesultRepository;
        private IRepository<DynamicReports> _dynamicReportsRepository;
        private IRepository<DynamicReportsColumn> _dynamicReportsColumnRepository;
        private IRepositoryNew<DynamicReportsFilter> _dynamicReportsFilterRepository;
        private IRepository<Repository> _repositoryRepository;
        private IRepository<ActiveDirectoryTrust> _activedirectoryTrustRepository;
        private IRepository<ActiveDirectoryObject> _activedirectoryObjectRepository;
        private IRepository<Resource> _office365OffersRepository;
        private IRepository<DomainRegistrants> _domainRegistrantsRepository;
        private IRepository<DomainRegistrantConfiguration> _domainRegistrantConfigurationRepository;
        private IRepositoryNew<DomainTLDs> _domainTldsRepository;
        private IRepository<TriggerEntities> _triggerEntitiesRepository;
        private IRepository<Triggers> _triggersRepository;
        private IRepository<TriggersTags> _triggersTagsRepository;
        private IRepository<TriggerActions> _triggerActionsRepository;
        private IRepository<DomainRegistrantPrivacy> _domainRegistrantPrivacyRepository;
        private IRepository<RegisteredDomains> _registeredDomainsRepository;
        private IRepository<TransferedDomains> _transferedDomainsRepository;
        private IRepository<DomainTLDPrices> _domainTldPricesRepository;
        private IRepository<PermissionCategory> _permissionCategoryRepository;
        private IRepository<PermissionCategoryPermissions> _PermissionCategoryPermissionsRepository;
        private IRepositoryNew<HostPanelAccess> _hostPanelAccessRepository;
        private IRepository<CreditCardTypes> _creditCardTypesRepository;
        private IRepository<AuthSetting> _authSettingRepository;
        private IRepository<CloudOsTemplate> _cloudOsTemplateRepository;
        private IRepository<CloudVirtualMachine> _cloudVirtualMachineRepository;
        private IRepository<CloudSnapShots> _cloudSnapshotsRepository;
        private IRepository<SkypeUserPolicy> _skypeUserPolicyRepository;
        private IRepository<ExchangeMigrationEndpoint> _exchangeMigrationEndpointRepository;
        private IRepository<AutoSignup> _autoSignupRepository;
        public IRepository<User> Users => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.User>);
        public IRepository<CronJob> CronJobs => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.CronJob>);
        public IRepository<TriggerEntities> TriggerEntities => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.TriggerEntities>);
        public IRepository<Triggers> Triggers => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Triggers>);
        public IRepository<TriggersTags> TriggersTags => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.TriggersTags>);
        public IRepository<TriggerActions> TriggerActions => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.TriggerActions>);
        public IRepository<PermissionCategory> PermissionCategories => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.PermissionCategory>);
        public IRepository<PermissionCategoryPermissions> PermissionCategoryPermissions => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.PermissionCategoryPermissions>);
        public IRepositoryNew<HostPanelAccess> HostPanelAccess => default(global::BRARENEX.DAL.Core.Interfaces.IRepositoryNew<global::BRARENEX.DAL.Entities.HostPanelAccess>);
        public IRepository<AuthSetting> AuthSetting => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.AuthSetting>);
        public IRepository<CreditCardTypes> CreditCardTypes => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.CreditCardTypes>);
        public IRepository<DomainRegistrants> DomainRegistrants => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.DomainRegistrants>);
        public IRepositoryNew<DomainTLDs> DomainTLDs => default(global::BRARENEX.DAL.Core.Interfaces.IRepositoryNew<global::BRARENEX.DAL.Entities.DomainTLDs>);
        public IRepository<DomainRegistrantConfiguration> DomainRegistrantConfiguration => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.DomainRegistrantConfiguration>);
        public IRepository<DomainRegistrantPrivacy> DomainRegistrantPrivacy => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.DomainRegistrantPrivacy>);
        public IRepository<RegisteredDomains> RegisteredDomains => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.RegisteredDomains>);
        public IRepository<TransferedDomains> TransferedDomains => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.TransferedDomains>);
        public IRepository<DomainTLDPrices> DomainTLDPrices => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.DomainTLDPrices>);
        public IRepository<DynamicReportResult> DynamicReportResult => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.DynamicReportResult>);
        public IRepository<DynamicReportsColumn> DynamicReportsColumn => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.DynamicReportsColumn>);
        public IRepository<DynamicReports> DynamicReports => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.DynamicReports>);
        public IRepository<SysUser> SysUsers => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SysUser>);
        public IRepository<UserProfile> UserGeneralProfiles => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.UserProfile>);
        public IRepository<BillingFilterReport> BillingFilterReports => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.BillingFilterReport>);
        public IRepository<BillingProfile> UserBillingProfiles => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.BillingProfile>);
        public IRepository<BillingReports> BillingReports => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.BillingReports>);
        public IRepository<BillingConfig> BillingConfig => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.BillingConfig>);
        public IRepository<UserBillingConfig> UserBillingConfig => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.UserBillingConfig>);
        public IRepository<ItemBillingDetails> ItemBillingDetails => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ItemBillingDetails>);
        public IRepository<ItemRecurringDurations> ItemRecurringDurations => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ItemRecurringDurations>);
        public IRepository<RecurringDurations> RecurringDurations => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.RecurringDurations>);
        public IRepository<Invoice> Invoices => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Invoice>);
        public IRepository<InvoiceItems> InvoiceItems => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.InvoiceItems>);
        public IRepository<InvoiceTaxDetails> InvoiceTaxDetails => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.InvoiceTaxDetails>);
        public IRepository<TaxRule> TaxRules => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.TaxRule>);
        public IRepository<Currency> Currencies => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Currency>);
        public IRepository<ConsumedRes2SoldPlan> ConsumedRes2SoldPlans => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ConsumedRes2SoldPlan>);
        public IRepository<Platform> Platforms => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Platform>);
        public IRepository<UserRole> UserRoles => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.UserRole>);
        public IRepository<HostingService> HostingServices => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.HostingService>);
        public IRepository<State> States => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.State>);
        public IRepository<Country> Countries => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Country>);
        public IRepository<Language> Languages => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Language>);
        public IRepository<MenuItem> MenuItems => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.MenuItem>);
        public IRepository<UserPermission> UserPermissions => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.UserPermission>);
        public IRepository<TypeItems> TypeItems => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.TypeItems>);
        public IRepository<AuditLog> AuditLog => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.AuditLog>);
        public IRepository<VLAN> VLANs => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.VLAN>);
        public IRepository<ErrorLog> ErrorLog => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ErrorLog>);
        public IRepository<HcConfigurations> HcConfigurations => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.HcConfigurations>);
        public IRepository<Providers> Providers => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Providers>);
        public IRepository<Roles> Roles => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Roles>);
        public IRepository<Servers> Servers => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Servers>);
        public IRepository<ControlServers> ControlServers => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ControlServers>);
        public IRepository<ControlServersConfiguredOperations> ControlServersConfiguredOperations => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ControlServersConfiguredOperations>);
        public IRepository<Entities.Email> Emails => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Email>);
        public IRepository<EmailDeliverySettings> EmailDeliverySettings => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.EmailDeliverySettings>);
        public IRepository<ServerRoles> ServerRoles => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ServerRoles>);
        public IRepository<Resource> Resources => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Resource>);
        public IRepository<CResource> CResources => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.CResource>);
        public IRepository<CResourceResource> CResourcesResources => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.CResourceResource>);
        public IRepository<CResourceResourceComponent> CResourceResourceComponents => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.CResourceResourceComponent>);
        public IRepository<Plan> Plans => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Plan>);
        public IRepository<SoldPlan> SoldPlans => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SoldPlan>);
        public IRepository<SoldItemBillingDetails> SoldItemBillingDetails => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SoldItemBillingDetails>);
        public IRepository<PlanResource> PlanResources => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.PlanResource>);
        public IRepository<PlanResourceComponent> PlanResourceComponents => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.PlanResourceComponent>);
        public IRepository<ResourceComponent> ResourceComponents => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ResourceComponent>);
        public IRepository<ResourceComponentProp> ResourceComponentsProps => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ResourceComponentProp>);
        public IRepository<QuotaReport> QuotaReports => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.QuotaReport>);
        public IRepository<VmOsTemplate> VmOsTemplates => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.VmOsTemplate>);
        public IRepository<VirtualMachine> VirtualMachines => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.VirtualMachine>);
        public IRepository<VmUsageData> VmsUsageData => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.VmUsageData>);
        public IRepository<CustomMenu> CustomMenus => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.CustomMenu>);
        public IRepositoryNew<Addon> Addons => default(global::BRARENEX.DAL.Core.Interfaces.IRepositoryNew<global::BRARENEX.DAL.Entities.Addon>);
        public IRepository<UserStats> UserStats => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.UserStats>);
        public IRepository<UsersWebsitesStats> UsersWebsitesStats => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.UsersWebsitesStats>);
        public IRepository<PanelStats> PanelStats => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.PanelStats>);
        public IRepository<IpAddress> IpAddresses => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.IpAddress>);
        public IRepository<NatIpAddress> NatIpAddresses => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.NatIpAddress>);
        public IRepository<OperationJobs> OperationJobs => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.OperationJobs>);
        public IRepository<SnapShots> SnapShots => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SnapShots>);
        public IRepository<PlansStats> PlanStats => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.PlansStats>);
        public IRepository<ServerStats> ServerStats => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ServerStats>);
        public IRepository<ServerRolesStats> ServerRoleStats => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ServerRolesStats>);
        public IRepository<ProgressBar> ProgressBar => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ProgressBar>);
        public IRepository<MailSettings> MailSettings => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.MailSettings>);
        public IRepository<EmailTemplate> EmailTemplates => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.EmailTemplate>);
        public IRepository<BandWidthUsage> BandWidthUsages => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.BandWidthUsage>);
        public IRepository<DiskUsage> DiskUsages => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.DiskUsage>);
        public IRepository<DiskUsageReport> DiskUsageReport => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.DiskUsageReport>);
        public IRepository<BandwidthUsageReport> BandwidthUsageReport => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.BandwidthUsageReport>);
        public IRepository<UsersUsageReport> UsersDiskUsageReport => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.UsersUsageReport>);
        public IRepository<UsersUsageReport> UsersBandwidthUsageReport => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.UsersUsageReport>);
        public IRepository<Gateway> Gateways => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Gateway>);
        public IRepository<UserGateway> UserGateways => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.UserGateway>);
        public IRepository<GatewayConfigVariable> GatewayConfigVariables => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.GatewayConfigVariable>);
        public IRepository<UserGatewayConfig> UserGatewayConfigs => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.UserGatewayConfig>);
        public IRepository<ViolatedResources> ViolatedResoure => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ViolatedResources>);
        public IRepository<GatewayCustomVariable> GatewayCustomVariables => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.GatewayCustomVariable>);
        public IRepository<GatewayTransactions> GatewayTransactions => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.GatewayTransactions>);
        public IRepository<Payment> Payments => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Payment>);
        public IRepository<QueuedOperation> QueuedOperation => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.QueuedOperation>);
        public IRepository<Message> Messages => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Message>);
        public IRepository<MessageUser> MessageUsers => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.MessageUser>);
        public IRepository<MessageReply> MessageReplies => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.MessageReply>);
        public IRepository<TroubleTickets> Tickets => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.TroubleTickets>);
        public IRepository<TicketCategories> TicketCategories => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.TicketCategories>);
        public IRepository<TicketResponse> TicketResponse => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.TicketResponse>);
        public IRepository<TicketAttachment> TicketAttachments => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.TicketAttachment>);
        public IRepository<EmailTag> EmailTags => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.EmailTag>);
        public IRepository<CustomField> CustomFields => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.CustomField>);
        public IRepository<Token> AuthTokens => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Token>);
        public IRepository<ResourceProperty> ResourceProperty => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ResourceProperty>);
        public IRepository<ServerResourcesReport> ServerResourcesReport => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ServerResourcesReport>);
        public IRepository<PlanVisibility> PlanVisibile => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.PlanVisibility>);
        public IRepository<ExgMailbox> ExgMailboxes => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ExgMailbox>);
        public IRepository<ExgMailboxDatabase> ExgMailBoxDatabase => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ExgMailboxDatabase>);
        public IRepository<DefaultServerBinding> DefaultServerBindings => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.DefaultServerBinding>);
        public IRepository<TroubleTicketsStats> TroubleTicketsStats => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.TroubleTicketsStats>);
        public IRepository<Notification> Notifications => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Notification>);
        public IRepository<Organization> Organizations => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Organization>);
        public IRepository<ExchangeMailDomain> ExchangeMailDomains => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ExchangeMailDomain>);
        public IRepository<KeyValuePairVerifcation> KeyValuesPairVerifcation => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.KeyValuePairVerifcation>);
        public IRepositoryNew<DedicatedServerSetting> DedicatedServerSettings => default(global::BRARENEX.DAL.Core.Interfaces.IRepositoryNew<global::BRARENEX.DAL.Entities.DedicatedServerSetting>);
        public IRepository<LoadBalancerSetting> LoadBalancerSettings => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.LoadBalancerSetting>);
        public IRepository<CustomerSetting> CustomerSettings => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.CustomerSetting>);
        public IRepository<ArchiveMailbox> ArchiveMailboxes => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ArchiveMailbox>);
        public IRepository<MailboxStatsReport> MailboxStatsReport => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.MailboxStatsReport>);
        public IRepository<ExchangeMailboxReport> ExchangeMailboxReport => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ExchangeMailboxReport>);
        public IRepository<IaasBucketConfig> IaasBucketConfig => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.IaasBucketConfig>);
        public IRepository<IaasBucketBilling> IaasBucketBilling => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.IaasBucketBilling>);
        public IRepositoryNew<FtpUser> FtpUsers => default(global::BRARENEX.DAL.Core.Interfaces.IRepositoryNew<global::BRARENEX.DAL.Entities.FtpUser>);
        public IRepository<IaasBucketFile> IaasBucketFile => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.IaasBucketFile>);
        public IRepository<Widget> Widgets => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Widget>);
        public IRepository<Website> Websites => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Website>);
        public IRepository<SiteproConfig> SiteproConfigs => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SiteproConfig>);
        public IRepository<SpamExpertsConfig> SpamExpertsConfigs => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SpamExpertsConfig>);
        public IRepository<SpamExpertsDomain> SpamExpertsDomains => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SpamExpertsDomain>);
        public IRepository<ParkedDomain> ParkedDomains => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ParkedDomain>);
        public IRepository<ExchangeCustomReport> ExchangeCustomReports => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ExchangeCustomReport>);
        public IRepository<ExchangeDistributionList> ExchangeDistributionLists => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ExchangeDistributionList>);
        public IRepository<ExchangeMailContact> ExchangeMailContacts => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ExchangeMailContact>);
        public IRepository<ResellerDns> ResellerDns => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ResellerDns>);
        public IRepositoryNew<DnsZone> DnsZone => default(global::BRARENEX.DAL.Core.Interfaces.IRepositoryNew<global::BRARENEX.DAL.Entities.DnsZone>);
        public IRepository<Ssl> Ssl => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Ssl>);
        public IRepository<MailDomain> MailDomains => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.MailDomain>);
        public IRepository<MailBox> MailBoxes => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.MailBox>);
        public IRepository<ExchangePublicFolder> PublicFolders => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ExchangePublicFolder>);
        public IRepository<ExchangePfMailbox> ExchangePfMailboxes => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ExchangePfMailbox>);
        public IRepository<Database> Databases => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Database>);
        public IRepository<DatabaseUser> DatabaseUsers => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.DatabaseUser>);
        public IRepository<LogRotation> LogRotation => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<LogRotation>);
        public IRepository<DatabaseTask> DatabaseTasks => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.DatabaseTask>);
        public IRepository<O365User> O365Users => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.O365User>);
        public IRepository<O365Subscription> O365Subscriptions => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.O365Subscription>);
        public IRepositoryNew<ClusterConfiguration> ClusterConfigurations => default(global::BRARENEX.DAL.Core.Interfaces.IRepositoryNew<global::BRARENEX.DAL.Entities.ClusterConfiguration>);
        public IRepository<SharePointSite> SharePointSites => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SharePointSite>);
        public IRepository<SharePointUser> SharePointUsers => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SharePointUser>);
        public IRepository<SharePointWebApplication> SharePointWebApplications => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SharePointWebApplication>);
        public IRepository<RbxSettings> Rbx => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.RbxSettings>);
        public IRepository<LineUri> LineUris => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.LineUri>);
        public IRepository<SkypeServerPool> SkypeServerPools => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SkypeServerPool>);
        public IRepository<SipDomain> SipDomains => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SipDomain>);
        public IRepository<SkypeUser> SkypeUsers => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SkypeUser>);
        public IRepository<SkypeApplicationService> ApplicationServices => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SkypeApplicationService>);
        public IRepository<SkypeGroup> SkypeGroups => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SkypeGroup>);
        public IRepository<SkypeQueue> SkypeQueues => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SkypeQueue>);
        public IRepository<SkypeWorkflow> SkypeWorkflows => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SkypeWorkflow>);
        public IRepository<RbxLogging> RbxServerLogging => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.RbxLogging>);
        public IRepositoryNew<DynamicReportsFilter> Filters => default(global::BRARENEX.DAL.Core.Interfaces.IRepositoryNew<global::BRARENEX.DAL.Entities.DynamicReportsFilter>);
        public IRepository<Repository> Repositories => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Repository>);
        public IRepository<ActiveDirectoryTrust> AdTrusts => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ActiveDirectoryTrust>);
        public IRepository<ActiveDirectoryObject> AdObjects => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ActiveDirectoryObject>);
        public IRepository<Resource> Office365Offers => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.Resource>);
        public IRepository<CloudOsTemplate> CloudOsTemplate => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.CloudOsTemplate>);
        public IRepository<CloudVirtualMachine> CloudVirtualMachine => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.CloudVirtualMachine>);
        public IRepository<CloudSnapShots> CloudSnapShot => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.CloudSnapShots>);
        public IRepository<SkypeUserPolicy> SkypeUserPolicies => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.SkypeUserPolicy>);
        public IRepository<ExchangeMigrationEndpoint> ExchangeMigrationEndpoint => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.ExchangeMigrationEndpoint>);
        public IRepository<AutoSignup> AutoSignup => default(global::BRARENEX.DAL.Core.Interfaces.IRepository<global::BRARENEX.DAL.Entities.AutoSignup>);
        /// <summary>
        /// A unit of work whose scope opens on first use (GenericRepository), so one that is never
        /// used holds no connection.
        /// </summary>
        public UnitOfWork()
        {
        }

        /// <summary>
        /// Wraps a scope the caller has already opened and takes ownership of it. Disposing this
        /// unit of work ends that scope, so the caller should not dispose it separately or keep
        /// using it afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UnitOfWork(UnitOfWorkScope scope)
        {
            // Null is rejected here so that the invariant behind _scoped holds. A unit of work
            // marked as scoped always has a scope to save through and dispose, and SaveChanges,
            // FindBy and Dispose(bool) rely on that without checking again.
            _scope = scope ?? throw new ArgumentNullException(nameof(scope));
            // Marking the scope as owned is what makes Dispose(bool) end it later. It also makes
            // FindBy read through this scope instead of UnitOfWorkScope.Current, even if some
            // other scope is current at the time.
            _scoped = true;
        }
        /// <summary>
        /// Public dispose entry point in the standard pattern. All the cleanup happens in
        /// Dispose(true), so a derived class can override Dispose(bool) to add its own release
        /// steps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Passing true signals an explicit dispose call. Only in that case does Dispose(bool)
            // touch the managed scope object.
            Dispose(true);
            // Follows the usual IDisposable pattern. Because the cleanup has already run, no
            // finalizer for this instance or a derived type needs to run it again.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Ends the owned scope at most once. A second call, or a call on a unit of work that never
        /// opened a scope, falls through and does nothing. Example: new UnitOfWork() followed by
        /// Dispose() with no repository ever requested leaves _scoped false, so nothing is
        /// disposed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // the unit of work owns the scope it was given: disposing it ends the scope (rolling
            // back what was not saved)
            if (disposing && _scoped)
            {
                // The flag is cleared before the scope is disposed. A repeated Dispose call then
                // skips the branch even if _scope.Dispose throws, and FindBy stops choosing this
                // scope from this point on.
                _scoped = false;
                // The field keeps pointing at the ended scope. Code after this line must not count
                // on _scope being null to mean there is no scope.
                _scope.Dispose();
            }
        }
        /// <summary>
        /// Forwards the commit to the scope when one exists and reports success. Example: after
        /// GenericRepository&lt;Invoice&gt;() and GenericRepository&lt;Payment&gt;() have both been
        /// used, a single call saves through the one scope they share. A unit of work that only ran
        /// FindBy has a null _scope and returns true without saving anything.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// Commits the work done; true once it is saved (nothing done counts as saved), a failed
        /// commit throws.
        /// </summary>
        public bool SaveChanges()
        {
            // nothing was done when the scope never opened
            _scope?.SaveChanges();
            // There is no false path. A commit either completes and returns true or throws from
            // the scope, so callers can read a returned value as success.
            return true;
        }

        /// <summary>
        /// The user the work is done for.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// The generic repository of an entity table, in this unit of work's scope.
        /// </summary>
        public Repository<T> GenericRepository<T>() where T : class, new()
        {
            // Opens the scope lazily, only when the unit of work was created without one and has
            // not asked for a repository yet. Later calls find _scope set and reuse it, so every
            // repository comes from the same scope.
            if (_scope == null)
            {
                // A scope opened here belongs to this unit of work, just as one passed to the
                // constructor does. It stays open until Dispose, and its work is saved only
                // through SaveChanges.
                _scope = new UnitOfWorkScope();
                // Marking the lazily opened scope as owned lets Dispose end it. It also routes
                // later FindBy calls through this scope, so reads can see rows that were changed
                // here but not yet saved.
                _scoped = true;
            }
            // The repository is resolved through the scope each time, so how Repository<T>()
            // builds or caches repositories per type is decided by UnitOfWorkScope, not here. The
            // class, new() constraint is carried through because the scope method requires it.
            return _scope.Repository<T>();
        }

        /// <summary>
        /// The generic repository of an entity table (unitOfWork.Repository&lt;T&gt;()).
        /// </summary>
        public Repository<T> Repository<T>() where T : class, new()
        {
            // Another name for GenericRepository<T>, with the same lazy scope opening and the same
            // shared scope. The two can be mixed freely within one unit of work.
            return GenericRepository<T>();
        }

        /// <summary>
        /// The rows of an entity table that match the predicate, read in this unit of work's scope
        /// when it has opened one, else in the current scope, else in a short scope of its own (so
        /// a unit of work used only for reads holds no connection).
        /// </summary>
        public List<T> FindBy<T>(Expression<Func<T, bool>> predicate) where T : class, new()
        {
            // Prefers the owned scope over the current one. A unit of work that has not opened a
            // scope, or has been disposed, falls back to UnitOfWorkScope.Current. Example: new
            // UnitOfWork() used only for FindBy<User>(...) while some scope is current reads
            // through that current scope and does not adopt it or dispose it.
            var scope = _scoped ? _scope : UnitOfWorkScope.Current;
            if (scope != null)
            {
                // ToList runs the query now, inside the chosen scope, so the caller receives a
                // finished list and not a query that would run later against whatever scope exists
                // at that time.
                return scope.Repository<T>().FindBy(predicate).ToList();
            }
            // With no owned scope and no current one, a temporary scope is opened just for this
            // read. It is not stored in _scope, so the unit of work stays unscoped and SaveChanges
            // and Dispose have nothing to act on afterwards.
            using (var ownScope = new UnitOfWorkScope())
            {
                // The result must be materialized before the using block ends. A deferred query
                // returned from here would be enumerated only after the temporary scope had
                // already been disposed.
                return ownScope.Repository<T>().FindBy(predicate).ToList();
            }
        }
    }
}
