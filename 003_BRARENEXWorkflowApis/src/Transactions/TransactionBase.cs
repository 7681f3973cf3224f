using AutoMapper;
using DynamicExpresso;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Common.Logging;

using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Repositories;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Amazon.Hooks;
using BRARENEX.Workflow.Apis.Exceptions;
using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Ticket;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Services;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Xml;
using System.Xml.Serialization;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class TransactionBase : IDisposable
    {
        protected string _transectionName;
        protected IErrorLogTransaction _logger;
        public IOrganizationTransaction _organizationTransaction;
        public IServersTransaction _serversTransaction;
        public IO365SubscriptionTransaction _subscriptionTransaction;

        public IMapper Mapper { get; set; }

        // The maps every transaction starts with, built once: a mapper configuration is costly to build and the
        // mapper it makes is safe to share.
        private static readonly IMapper SharedMapper = new MapperConfiguration(cfg =>
        {
            cfg.CreateMap<Organization, OrganizationDto>();
            cfg.CreateMap<TroubleTickets, TicketDto>();
            cfg.CreateMap<TicketResponse, TicketResponseDto>();
        }).CreateMapper();

        // The units of work of the transactions that open them from a service (UnitOfWorkService.Create()).
        protected BRARENEX.DAL.Core.UnitOfWorkService UnitOfWorkService { get; } = new BRARENEX.DAL.Core.UnitOfWorkService();

        /// <summary>
        /// The caller (its user id) a controller runs the transaction for.
        /// </summary>
        public int InvokedFor { get; set; }

        // The SIP domains' data (skypesipdomains, the pools' servers, the endpoints).
        protected SkypeSipDomainService ObjSkypeSipDomainService { get; } = new SkypeSipDomainService();
        protected ServerManagementService ObjserverManagementService { get; } = new ServerManagementService();
        protected SfbPoolService ObjSfbPoolService { get; } = new SfbPoolService();
        protected SkypeEndpointService ObjSkypeEndpointService { get; } = new SkypeEndpointService();
        protected SkypeEndpointService ObjSFBEndpointService => ObjSkypeEndpointService;

        // The Office 365 tenants' PowerShell commands (Skype Online users): posted to the authenticated
        // endpoint with the settings they run with.
        protected Commands.Office365.AuthEndpoint AuthEndpoint { get; } = new Commands.Office365.AuthEndpoint();
        protected Commands.Office365.PsSettings PsSettings { get; } = new Commands.Office365.PsSettings();

        /// <summary>
        /// A unit of work for the transactions that read through Uow.FindBy&lt;T&gt;(…): each read
        /// runs in the current scope or a short one of its own, so nothing is left to dispose.
        /// </summary>
        protected UnitOfWork Uow => new UnitOfWork();

        private UnitOfWork _unitOfWorkOfLife;

        /// <summary>
        /// The unit of work of the transactions that hold one for their lifetime (_uow.Repo&lt;T&gt;(),
        /// _uow.Save()): opened on first use, ended with the transaction (what was not saved is rolled back).
        /// </summary>
        protected UnitOfWork _uow => _unitOfWorkOfLife ?? (_unitOfWorkOfLife = new UnitOfWork());

        void IDisposable.Dispose()
        {
            _unitOfWorkOfLife?.Dispose();
            _unitOfWorkOfLife = null;
        }

        /// <summary>
        /// The shared log, which the transactions write their structured entries to (Logger.Log(log)).
        /// </summary>
        protected static BRARENEX.Workflow.Apis.Helpers.Logger Logger { get; } = new BRARENEX.Workflow.Apis.Helpers.Logger();

        /// <summary>
        /// Names the transaction and the call a structured log entry is written for.
        /// </summary>
        protected void UpdateLogger(string methodName, LogDto log)
        {
            log.Source = _transectionName;
            log.Method = methodName;
        }

        /// <summary>
        /// The unit of work the caller has opened (the innermost live UnitOfWorkScope), which the
        /// transactions read and write through as _Request.
        /// </summary>
        protected UnitOfWorkScope _Request => UnitOfWorkScope.Current;

        /// <summary>
        /// The lines gathered about the portal service call this transaction serves (UtilityWrite.LogPortalService).
        /// </summary>
        protected LogLine LogLine { get; } = new LogLine();

        /// <summary>
        /// The request this transaction serves, named in its log lines.
        /// </summary>
        protected string ControllerContext => System.Web.HttpContext.Current?.Request.RawUrl;

        /// <summary>
        /// The culture of the request this transaction serves (its language's templates, formats).
        /// </summary>
        protected System.Globalization.CultureInfo CultureInfo => System.Globalization.CultureInfo.CurrentUICulture;

        /// <summary>
        /// The first step of a SharePoint server's set-up: whether the SharePoint agent of its role answers
        /// with the farm's account. The set-up goes on (Started) when it does and is Cancelled when not.
        /// </summary>
        public StatusDto CheckSharePointServerConnectivity(Models.SharePointServer.SharePointSettingsDto sharePointSettingsDto)
        {
            var status = ConfiguratorActionHelper.CloseExtraOpenedSharePointSites(sharePointSettingsDto.ApplicationName,
                sharePointSettingsDto.ServerRoleId > 0 ? sharePointSettingsDto.ServerRoleId : sharePointSettingsDto.ProvisioningEventLog?.ServerRoleId ?? 0, 0);
            status.Status = status.IsSuccess ? SetupStatus.Started : SetupStatus.Cancelled;
            return status;
        }

        /// <summary>
        /// Opens the units of work of the transactions that ask a provider for them (UowProvider.CreateUnitOfWork()).
        /// </summary>
        protected BRARENEX.Workflow.Services.Interfaces.IUowProvider UowProvider { get; } = new BRARENEX.Workflow.Services.Services.UowProvider();

        /// <summary>
        /// For the transactions the container builds (they call this base implicitly): takes the
        /// shared mapper, names the transaction after its class and takes the container's error log
        /// transaction as the logger. The organization, servers and subscription transactions are
        /// not resolved here: each of them is itself a TransactionBase, so resolving them from
        /// every transaction's constructor would never end.
        /// </summary>
        public TransactionBase()
        {
            _transectionName = GetType().Name;
            Mapper = SharedMapper;

            if (ServiceProvider.Container != null)
            {
                ServiceProvider.Create(_transectionName, ref _logger);
            }
        }

        /// <summary>
        /// Builds the mapper, then resolves the organization, servers and subscription
        /// transactions, stamping each with the calling user's id.
        /// </summary>
        public TransactionBase(IErrorLogTransaction logger, string transectionName)
        {
            try
            {
                Mapper = new MapperConfiguration(cfg =>
                {



                    cfg.CreateMap<Organization, OrganizationDto>();
                    cfg.CreateMap<TroubleTickets, TicketDto>();
                    cfg.CreateMap<TicketResponse, TicketResponseDto>();

                }).CreateMapper();

                _logger = logger;
                _transectionName = transectionName;
                // ResolveType reads _transectionName and _logger, so both must be assigned before
                // this line.
                _organizationTransaction = ResolveType<IOrganizationTransaction>();
                // The current principal's identity must be the project's IIdentity. If it is not,
                // the cast throws, and the catch below logs and rethrows.
                _organizationTransaction.UserId = ((IIdentity)Thread.CurrentPrincipal.Identity).UserId;
                _serversTransaction = ResolveType<IServersTransaction>();
                _serversTransaction.UserId = ((IIdentity)Thread.CurrentPrincipal.Identity).UserId;
                _subscriptionTransaction = ResolveType<IO365SubscriptionTransaction>();
                _subscriptionTransaction.UserId = ((IIdentity)Thread.CurrentPrincipal.Identity).UserId;


            }
            catch (Exception ex)
            {
                // The constructor rethrows after logging, so a caller never receives an instance
                // whose transactions or mapper were never set.
                _logger.Error("Errors in Transaction code : " + _transectionName, ex);
                throw;
            }
        }

        /// <summary>
        /// Runs a transaction's entry point; a failure is written to the error log and thrown on.
        /// </summary>
        protected T ExecuteFunc<T>(Func<T> func)
        {
            try
            {
                return func();
            }
            catch (Exception ex)
            {
                _logger?.Error("Errors in Transaction code : " + _transectionName, ex);
                throw;
            }
        }

        /// <summary>
        /// Refuses the request with the message when the condition does not hold (code: the refusal's
        /// name among the constants).
        /// </summary>
        protected void AssertCondition(bool condition, string message, string code)
        {
            if (!condition)
            {
                throw new BRARENEX.Common.Exceptions.BadRequestException(message);
            }
        }

        /// <summary>
        /// A failure of a transaction's entry point: written to the error log and thrown on.
        /// </summary>
        protected void HandleException(Exception exception)
        {
            _logger?.Error("Errors in Transaction code : " + _transectionName, exception);
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception).Throw();
        }

        /// <summary>
        /// The value of the named public property of obj (null when obj is null).
        /// </summary>
        protected static object GetProperty(object obj, string propertyName)
        {
            return obj?.GetType().GetProperty(propertyName)?.GetValue(obj);
        }

        /// <summary>
        /// This method will determine these is a BRARENEX error code in error message
        /// </summary>
        /// <param name="exMessage"></param>
        /// <returns></returns>
        protected bool IsHCErrorCode(string exMessage)
        {
            // Needs both braces and one of the two prefixes. For example, "Failed {BRARENEX-A-12}"
            // gives true, while "BRARENEX-A-12" with no braces gives false. Null or empty input
            // gives false.
            if (!string.IsNullOrEmpty(exMessage) && (exMessage.Contains("{") && exMessage.Contains("}") && (exMessage.Contains("BRARENEX-A-") || exMessage.Contains("BRARENEX-C-"))))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method will use serialize any object to XML sting
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>Xml string</returns>
        protected static string ConvertToXml(object obj)
        {
            var typeOfObj = obj.GetType();
            // The serializer is built from the runtime type, not the declared one. That type needs
            // a public parameterless constructor. A null obj throws at GetType above.
            XmlSerializer xmlserializer = new XmlSerializer(typeOfObj);
            StringWriter stringWriter = new StringWriter();

            using (XmlWriter writer = XmlWriter.Create(stringWriter))
            {
                xmlserializer.Serialize(writer, obj);
                return stringWriter.ToString();
            }
        }

        /// <summary>
        /// This method will deserialize XML string to any object type
        /// </summary>
        /// <param name="xmlData"></param>
        /// <param name="ojbType"></param>
        /// <returns>any object</returns>
        protected object ConvertFromXml(string xmlData, Type ojbType)
        {
            // ojbType must match the XML root element, or Deserialize throws
            // InvalidOperationException.
            var xmlserializer = new XmlSerializer(ojbType);
            var textReader = new StringReader(xmlData);

            // Prohibiting DTDs and clearing the resolver stops the reader from expanding or
            // fetching entity definitions inside xmlData.
            using (var xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                return xmlserializer.Deserialize(xmlReader);
            }
        }

        /// <summary>
        /// This function retunr a Server details by providing server id
        /// t.
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="bindingName"></param>

        /// <returns>ServerDto</returns>
        protected ServerDto GetServerDetailsByServerId(int serverId, string bindingName, bool isRemote)
        {
            var serverDetails = _serversTransaction.GetServerByServerId(serverId, isRemote, true);

            // An unknown id throws, unlike the lookups by IP and by binding, which return null.
            if (serverDetails == null)
                throw new Exception(string.Format(ResourceStatusCodes.ServerByIdNotFound));

            // The binding must match both the name and the remote flag. Only an active one lets
            // the server through.
            if (!serverDetails.Bindings.FirstOrDefault(binding => binding.BindingName == bindingName && binding.IsRemote == isRemote).IsActive) // validating client provided 
                throw new Exception(string.Format(ResourceStatusCodes.ServerNotActiveMessage, ConfigManager.ServiceErrorMailFrom));                       // particular role is up and running

            return serverDetails;
        }

        /// <summary>
        /// This function retunr a Server details by providing server ip
        /// 
        /// </summary>
        /// <param name="serverIp"></param>
        /// <param name="bindingName"></param>
        /// <returns>ServerDto</returns>
        protected ServerDto GetServerDetailsByServerIp(string serverIp, string bindingName, bool isRemoteRole)
        {
            var serverDetails = _serversTransaction.GetServerDetailsByServerIp(serverIp, isRemoteRole: isRemoteRole);
            if (serverDetails != null)// validating client provided server is a registered server
            {

                // Here only the binding name is matched, not the remote flag.
                if (!serverDetails.Bindings.FirstOrDefault(binding => binding.BindingName == bindingName).IsActive) // validating client provided 
                    throw new Exception(string.Format(ResourceStatusCodes.ServerNotActiveMessage, ConfigManager.ServiceErrorMailFrom));                       // particular role is up and running

            }
            // An unregistered IP returns null rather than throwing, so callers must check for
            // null.
            return serverDetails;
        }

        /// <summary>
        /// Method will get the server details, based on the binding name provided
        /// </summary>
        /// <param name="bindingName">Name of the binding</param>
        /// <returns>Server details having specific binding</returns>
        protected ServerDto GetServerDetailsByServerBinding(string bindingName)
        {
            var serverDetails = _serversTransaction.GetServerDetailsByServerBinding(bindingName);
            if (serverDetails != null) // validating client provided server is a registered server
            {
                if (!serverDetails.Bindings.FirstOrDefault(binding => binding.BindingName == bindingName).IsActive) // validating client provided 
                    throw new Exception(string.Format(ResourceStatusCodes.ServerNotActiveMessage, ConfigManager.ServiceErrorMailFrom));// particular role is up and running
                return serverDetails;
            }
            // No server holds this binding, so callers get null.
            return null;
        }

        /// <summary>
        /// Converts object to Int32
        /// </summary>
        /// <param name="val">Object</param>
        /// <returns>Int value</returns>
        protected int ToInt32(object val)
        {
            // A value that does not parse yields 0. For example, "42" gives 42, while "4.5" and
            // "abc" both give 0. A null val throws.
            int.TryParse(val.ToString(), out int value);

            return value;
        }

        /// <summary>
        /// Converts object to Boolean
        /// </summary>
        /// <param name="val">Object</param>
        /// <returns>Boolean value</returns>
        protected bool ToBoolean(object val)
        {
            // Parsing ignores case, so "TRUE" gives true. Anything else, such as "1" or "yes",
            // gives false.
            bool.TryParse(val.ToString(), out bool value);

            return value;
        }

        /// <summary>
        /// Converts object to string
        /// </summary>
        /// <param name="val">Object</param>
        /// <returns>String value</returns>
        protected string ToString(object val)
        {
            return val.ToString();
        }

        /// <summary>
        /// Enables or disables on its Exchange server each mailbox the user owns on that server (the
        /// suspend/resume cascade's mailbox update).
        /// </summary>
        protected static void UpdateUserMailboxes(bool isActive, int serverId, int userId)
        {
            List<int> mailboxIds;
            using (var scope = new UnitOfWorkScope())
            {
                mailboxIds = scope.Query<int>("SELECT exchangemailboxid FROM exgmailbox WHERE ownerid = @userId AND serverroleid IN (SELECT serverroleid FROM serverroles WHERE serverid = @serverId) ORDER BY exchangemailboxid", new { userId, serverId }).ToList();
            }
            var mailboxes = Autofac.ResolutionExtensions.Resolve<IExgMailboxTransaction>(ServiceProvider.Container);
            foreach (var mailboxId in mailboxIds)
            {
                var details = mailboxes.GetExgMailboxDetails(mailboxId);
                details.IsDisabled = !isActive;
                mailboxes.UpdateExgMailbox(details);
            }
        }

        /// <summary>
        /// Resolve the type
        /// </summary>
        /// <typeparam name="T">Type T to be resolved</typeparam>
        /// <returns>Resolved type returned</returns>
        protected T ResolveType<T>(string provider = "")
        {
            // Each call builds a service provider for this transaction's name. The logger is
            // passed by ref, so the provider may replace _logger. The optional provider argument
            // does not reach the resolve call.
            return ServiceProvider.Create(_transectionName, ref _logger).Resolve<T>();
        }

        /// <summary>
        /// quota check
        /// </summary>
        /// <param name="uow"></param>
        /// <param name="ownerId"></param>
        /// <param name="cResourceId"></param>
        /// <param name="existingQuantity"></param>
        /// <param name="apiUserId"></param>
        /// <returns></returns>
        protected bool IsQuotaOk(IUnitOfWork uow, int ownerId, int cResourceId, string existingQuantity, int apiUserId)
        {
            var resourceName = new List<string>();
            try
            {
                var quotaReports = uow.GenericRepository<QuotaReport>()
                    .Get(null, null, "CResourceResource,SResourceResource,S2ResourceResource,S3ResourceResource").ToList().Where(r => r.CResourceResource.CompositeResourceId == cResourceId);
                // Only the first report matching cResourceId supplies the key. If none matches, a
                // null entry is added, and joining it gives an empty resource list.
                resourceName.Add(quotaReports.FirstOrDefault()?.CResourceResource.ResourceKey.ToString());

                // The existing quantity is passed as the quantities list, so it pairs by position
                // with this single resource name.
                return IsQuotaOk(uow, ownerId, string.Join(",", resourceName), existingQuantity, apiUserId);

            }
            catch (ValidationException ex)
            {
                _logger.Fatal(ex.Message, ex, uow.UserId);
                throw new Exception(ResourceStatusCodes.DbEntityValidationMessage);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex.Message, ex, uow.UserId);
                throw;
            }
        }

        /// <summary>
        /// quota check
        /// </summary>
        /// <param name="uow"></param>
        /// <param name="ownerId"></param>
        /// <param name="resourcesList"></param>
        /// <param name="resourcesQuantitiesList"></param>
        /// <param name="apiUserId"></param>
        /// <returns></returns>
        protected bool IsQuotaOk(IUnitOfWork uow, int ownerId, string resourcesList, string resourcesQuantitiesList, int apiUserId, string providerName = "")
        {
            try
            {
                var isQuotaOk = true;
                // Reports are loaded once with their four related resource sets and shared by
                // every CheckQuota call below.
                var quotaReports = uow.GenericRepository<QuotaReport>()
                    .Get(null, null, "CResourceResource,SResourceResource,S2ResourceResource,S3ResourceResource").ToList();

                // With no quantities, each resource is checked with a null quantity against the
                // reports loaded above.
                if (resourcesQuantitiesList != null)
                {
                    // Names and quantities pair by position. "a,b" with "1,2" checks a with 1 and
                    // b with 2.
                    var resourcesArray = resourcesList.Split(',');
                    var resourceQuantities = resourcesQuantitiesList.Split(',');
                    isQuotaOk = resourceQuantities.Length == resourcesArray.Length;

                    if (resourceQuantities.Length == resourcesArray.Length)
                    {
                        for (var i = 0; i < resourceQuantities.Length; i++)
                        {
                            if (resourceQuantities[i] == null)
                            {
                                isQuotaOk = true;
                                continue;
                            }

                            // The first failing resource stops the loop, so resources after it are
                            // never checked.
                            isQuotaOk = uow.GenericRepository<QuotaReport>()
                                .CheckQuota(uow, quotaReports,
                                    ownerId, resourcesArray[i],
                                    resourceQuantities[i], apiUserId, providerName);
                            if (!isQuotaOk)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    var resourcesArray = resourcesList.Split(',');
                    foreach (var resName in resourcesArray)
                    {
                        isQuotaOk = uow.GenericRepository<QuotaReport>()
                            .CheckQuota(uow, quotaReports,
                                ownerId, resName,
                                null, apiUserId);
                        if (!isQuotaOk)
                        {
                            break;
                        }
                    }
                }

                return isQuotaOk;
            }
            catch (ValidationException ex)
            {
                _logger.Fatal(ex.Message, ex, uow.UserId);
                throw new Exception(ResourceStatusCodes.DbEntityValidationMessage);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex.Message, ex, uow.UserId);
                throw;
            }
        }


        /// <summary>
        /// checking quotacheck with reason.
        /// </summary>
        /// <param name="uow"></param>
        /// <param name="ownerId"></param>
        /// <param name="resourcesList"></param>
        /// <param name="providerName"></param>
        /// <param name="componentName"></param>
        /// <param name="componentValue"></param>
        /// <param name="resourcesQuantitiesList"></param>
        /// <param name="platForm"></param>
        /// <returns></returns>
        protected bool IsQuotaOk(IUnitOfWork uow, int ownerId, string resourcesList, string providerName, string componentName, string componentValue, string resourcesQuantitiesList, string existingQuantitiesList, out ResourceQtyViolationReportDto violationResourceReport, int apiUserId, string platForm = "")
        {
            try
            {
                // Assigned first so the out parameter has a value on every normal return,
                // including the branch with no quantities.
                violationResourceReport = new ResourceQtyViolationReportDto();
                var isQuotaOk = true;
                var quotaReports = uow.GenericRepository<QuotaReport>()
                    .Get(null, null, "CResourceResource,SResourceResource,S2ResourceResource,S3ResourceResource").ToList();

                if (resourcesQuantitiesList != null)
                {
                    var resourcesArray = resourcesList.Split(',');
                    var resourceQuantities = resourcesQuantitiesList.Split(',');
                    // When quantities are given, existingQuantitiesList must be non-null and have
                    // at least as many entries as resourcesList. Otherwise Split or the index
                    // throws.
                    var existingQuantities = existingQuantitiesList.Split(',');

                    if (resourceQuantities.Length == resourcesArray.Length)
                    {
                        for (var i = 0; i < resourceQuantities.Length; i++)
                        {
                            if (resourceQuantities[i] == null)
                            {
                                isQuotaOk = true;
                                continue;
                            }

                            isQuotaOk = uow.GenericRepository<QuotaReport>().CheckQuota(uow, quotaReports, ownerId, resourcesArray[i], resourceQuantities[i], existingQuantities[i], out ResourceQtyViolationReportDto resourceQtyViolationReportDto, providerName, componentName, componentValue, apiUserId);
                            // The report is overwritten on each pass. After a break it describes
                            // the failing resource; otherwise it describes the last one checked.
                            violationResourceReport = resourceQtyViolationReportDto;
                            if (!isQuotaOk)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    var resourcesArray = resourcesList.Split(',');
                    foreach (var resName in resourcesArray)
                    {
                        // This branch never fills violationResourceReport, so it stays an empty
                        // report.
                        isQuotaOk = uow.GenericRepository<QuotaReport>().CheckQuota(uow, quotaReports, ownerId, resName, null, apiUserId);
                        if (!isQuotaOk)
                        {
                            break;
                        }
                    }
                }

                return isQuotaOk;
            }
            catch (ValidationException ex)
            {
                _logger.Fatal(ex.Message, ex, uow.UserId);
                throw new Exception(ResourceStatusCodes.DbEntityValidationMessage);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex.Message, ex, uow.UserId);
                throw;
            }
        }

        public T GetServerRoleDetails<T>(int serverRoleId, ref string targetServerIp) where T : new()
        {
            using (var iUow = ProvisioningHooks.GetUnitOfWorkTxn("GetServerRoleDetails", _subscriptionTransaction.UserId))
            {
            var iDirectoryRepository = ProvisioningHooks.GetDirectoryRepository(iUow);
            var iVmGuestsRepository = ProvisioningHooks.GetVmGuestsRepository(iUow);
            var iServerRolesRepository = ProvisioningHooks.GetServerRolesRepository(iUow);
            var iServersRepository = ProvisioningHooks.GetServersRepository(iUow);
            var iServerBindingsRepository = ProvisioningHooks.GetServerBindingsRepository(iUow);


            var assignServerRole = iServerRolesRepository.Get(serverRoleId);
            if (assignServerRole == null)
            {
                throw new Exception(string.Format(ResourceStatusCodes.ServerRoleDetailsNotFoundMessage));
            }

            var assignedServer = iServersRepository.Get(assignServerRole.ServerId);
            if (assignedServer == null)
            {
                throw new Exception(string.Format(ResourceStatusCodes.ServerDetailsNotFoundMessage,
                        assignServerRole.ServerId));
            }

            ;
            // A role with no binding falls back to the configured server admin host name.
            var bindingName = assignServerRole.Binding != null
                ? assignServerRole.Binding.BindingName
                : ConfigManager.ServerAdminServiceHost;

            var directoryEntity = iDirectoryRepository.GetAll().FirstOrDefault();
            if (directoryEntity == null)
            {
                throw new Exception(string.Format(ResourceStatusCodes.NoDirectoryEntityFound));
            }

            var vmGuestEntity = iVmGuestsRepository.GetSingle(assignedServer.Vmid);
            if (vmGuestEntity == null)
            {
                throw new Exception(string.Format(ResourceStatusCodes.VmIdOfServerIsNotAssigned,
                    assignedServer.Name, assignedServer.Vmid));
            }

            if (vmGuestEntity != null)
            {
                var serverBinding = iServerBindingsRepository.GetAll().Where(s =>
                    s.ServerId == assignedServer.ServerId && s.BindingName == bindingName);

                // Unless a static key is involved, the IP comes from the VM guest, with WAN
                // preferred over private. Otherwise the IP comes from the role's server binding.
                if (!ConfigManager.StaticServerKeys.Contains("SRV-0001") && !assignedServer.ServerKey.Contains("SRV-0001") && !ConfigManager
                       .StaticServerKeys.Contains(assignedServer.ServerKey))
                {
                    // An empty or null WanIp falls back to PrivateIp.
                    targetServerIp = string.IsNullOrEmpty(vmGuestEntity.WanIp)
                        ? vmGuestEntity.PrivateIp
                        : vmGuestEntity.WanIp;
                }
                else
                {
                    targetServerIp = serverBinding.FirstOrDefault().ServerIp;
                }
            }

            // Only this role id builds a result. Every other id returns default(T), which is null
            // for reference types.
            if (serverRoleId == 22)
            {
                var directoryUri = new Uri(directoryEntity.ServerIp);
                // Dots in the host become slashes. For example, "corp.example.com" becomes
                // "corp/example/com".
                var hostName = ConvertPathToLinuxFormat(directoryUri.Host).Replace(".", "/");
                var directoryPath = directoryUri.AbsolutePath;
                var roleDetails = new T();
                // Properties are set by name through reflection. A name that T does not declare is
                // skipped without error, so renaming a property silently drops its value.
                typeof(T).GetProperty("CompanyPrefix")?.SetValue(roleDetails, directoryEntity.Name, null);
                typeof(T).GetProperty("BaseDistinguishedName")?.SetValue(roleDetails, hostName, null);
                typeof(T).GetProperty("BaseOu")?.SetValue(roleDetails, directoryPath, null);
                typeof(T).GetProperty("RootOu")?.SetValue(roleDetails, directoryEntity.Password, null);
                typeof(T).GetProperty("DirectoryUser")?.SetValue(roleDetails, directoryEntity.Username, null);
                typeof(T).GetProperty("DirectoryUserPassword")
                    ?.SetValue(roleDetails, directoryEntity.Password, null);
                return roleDetails;
            }

            return default(T);
            }
        }

        /// <summary>
        /// A supplied uow is used as is and not disposed here. When none is given, a new unit of
        /// work is opened.
        /// </summary>
        public T GetServerRoleDetailsByServerId<T>(int serverId, string roleName, ref string targetServerIp,
            IUnitOfWork uow = null) where T : new()
        {
            var ownedUow = uow == null ? ProvisioningHooks.GetUnitOfWorkTxn("GetServerRoleDetails",
                _subscriptionTransaction.UserId) : null;
            using (ownedUow)
            {
            var iUow = uow ?? ownedUow;
            var iDirectoryRepository = ProvisioningHooks.GetDirectoryRepository(iUow);
            var iVmGuestsRepository = ProvisioningHooks.GetVmGuestsRepository(iUow);
            var iServerRolesRepository = ProvisioningHooks.GetServerRolesRepository(iUow);
            var iServersRepository = ProvisioningHooks.GetServersRepository(iUow);
            var iServerBindingsRepository = ProvisioningHooks.GetServerBindingsRepository(iUow);


            var assignedServer = iServersRepository.Get(serverId);
            if (assignedServer == null)
            {
                throw new Exception(string.Format(ResourceStatusCodes.ServerDetailsNotFoundMessage,
                        serverId));
            }

            // The role is found by server and role name instead of by role id.
            var assignServerRole = iServerRolesRepository.Get(search: sr => sr.ServerId == serverId && sr.RoleName == roleName);
            if (assignServerRole == null)
            {
                throw new Exception(string.Format(ResourceStatusCodes.ServerRoleDetailsNotFoundMessage));
            }

            ;
            var bindingName = assignServerRole.Binding != null
                ? assignServerRole.Binding.BindingName
                : ConfigManager.ServerAdminServiceHost;

            var directoryEntity = iDirectoryRepository.GetAll().FirstOrDefault();
            if (directoryEntity == null)
            {
                throw new Exception(string.Format(ResourceStatusCodes.NoDirectoryEntityFound));
            }

            var vmGuestEntity = iVmGuestsRepository.GetSingle(assignedServer.Vmid);
            if (vmGuestEntity == null)
            {
                throw new Exception(string.Format(ResourceStatusCodes.VmIdOfServerIsNotAssigned,
                    assignedServer.Name, assignedServer.Vmid));
            }

            if (vmGuestEntity != null)
            {
                var serverBinding = iServerBindingsRepository.GetAll().Where(s =>
                    s.ServerId == assignedServer.ServerId && s.BindingName == bindingName);

                if (!ConfigManager.StaticServerKeys.Contains("SRV-0001") && !assignedServer.ServerKey.Contains("SRV-0001") && !ConfigManager
                       .StaticServerKeys.Contains(assignedServer.ServerKey))
                {
                    targetServerIp = string.IsNullOrEmpty(vmGuestEntity.WanIp)
                        ? vmGuestEntity.PrivateIp
                        : vmGuestEntity.WanIp;
                }
                else
                {
                    targetServerIp = serverBinding.FirstOrDefault().ServerIp;
                }
            }

            // Only this role name builds a result; others return default(T).
            if (roleName == "SynelioADGenerator")
            {
                var directoryUri = new Uri(directoryEntity.ServerIp);
                var hostName = ConvertPathToLinuxFormat(directoryUri.Host).Replace(".", "/");
                var directoryPath = directoryUri.AbsolutePath;
                var roleDetails = new T();
                typeof(T).GetProperty("CompanyPrefix")?.SetValue(roleDetails, directoryEntity.Name, null);
                typeof(T).GetProperty("BaseDistinguishedName")?.SetValue(roleDetails, hostName, null);
                typeof(T).GetProperty("BaseOu")?.SetValue(roleDetails, directoryPath, null);
                typeof(T).GetProperty("RootOu")?.SetValue(roleDetails, directoryEntity.Password, null);
                typeof(T).GetProperty("DirectoryUser")?.SetValue(roleDetails, directoryEntity.Username, null);
                typeof(T).GetProperty("DirectoryUserPassword")
                    ?.SetValue(roleDetails, directoryEntity.Password, null);
                return roleDetails;
            }

            return default(T);
            }
        }

        ///<summary>
        ///Gets the server role details and the target server
        /// <param name="serverRoleId">Server role Id</param>
        ///</summary>
        ///<return>Server role type Uri</return>
        public T GetServerRoleDetails<T>(int serverRoleId, ref string targetServerIp, ref int targetServerId) where T : new()
        {
            using (var iUow = ProvisioningHooks.GetUnitOfWorkTxn("GetServerRoleDetails", _subscriptionTransaction.UserId))
            {
            var iDirectoryRepository = ProvisioningHooks.GetDirectoryRepository(iUow);
            var iVmGuestsRepository = ProvisioningHooks.GetVmGuestsRepository(iUow);
            var iServerRolesRepository = ProvisioningHooks.GetServerRolesRepository(iUow);
            var iServersRepository = ProvisioningHooks.GetServersRepository(iUow);


            var assignServerRole = iServerRolesRepository.Get(serverRoleId);
            if (assignServerRole == null)
            {
                throw new Exception(string.Format(ResourceStatusCodes.ServerRoleDetailsNotFoundMessage));
            }

            var assignedServer = iServersRepository.Get(assignServerRole.ServerId);
            if (assignedServer == null)
            {
                throw new Exception(string.Format(ResourceStatusCodes.ServerDetailsNotFoundMessage,
                        assignServerRole.ServerId));
            }

            ;
            var bindingName = assignServerRole.Binding != null
                ? assignServerRole.Binding.BindingName
                : ConfigManager.ServerAdminServiceHost;

            var directoryEntity = iDirectoryRepository.GetAll().FirstOrDefault();
            if (directoryEntity == null)
            {
                throw new Exception(string.Format(ResourceStatusCodes.NoDirectoryEntityFound));
            }

            var vmGuestEntity = iVmGuestsRepository.GetSingle(assignedServer.Vmid);
            if (vmGuestEntity == null)
            {
                throw new Exception(string.Format(ResourceStatusCodes.VmIdOfServerIsNotAssigned,
                    assignedServer.Name, assignedServer.Vmid));
            }

            if (vmGuestEntity != null)
            {
                targetServerIp = string.IsNullOrEmpty(vmGuestEntity.WanIp)
                    ? vmGuestEntity.PrivateIp
                    : vmGuestEntity.WanIp;
                // ServerId is cast to int, so the caller's targetServerId holds that value as an
                // int.
                targetServerId = (int)assignedServer.ServerId;
            }

            if (serverRoleId == 22)
            {
                var directoryUri = new Uri(directoryEntity.ServerIp);
                var hostName = ConvertPathToLinuxFormat(directoryUri.Host).Replace(".", "/");
                var directoryPath = directoryUri.AbsolutePath;
                var roleDetails = new T();
                typeof(T).GetProperty("CompanyPrefix")?.SetValue(roleDetails, directoryEntity.Name, null);
                typeof(T).GetProperty("BaseDistinguishedName")?.SetValue(roleDetails, hostName, null);
                typeof(T).GetProperty("BaseOu")?.SetValue(roleDetails, directoryPath, null);
                typeof(T).GetProperty("RootOu")?.SetValue(roleDetails, directoryEntity.Password, null);
                typeof(T).GetProperty("DirectoryUser")?.SetValue(roleDetails, directoryEntity.Username, null);
                typeof(T).GetProperty("DirectoryUserPassword")
                    ?.SetValue(roleDetails, directoryEntity.Password, null);
                return roleDetails;
            }

            return default(T);
            }
        }


        ///<summary>
        ///<description> convert path to windows format</description>
        ///</summary> <param name="path">Server sever path</param>
        ///<summary> Return server directory
        ///</summary>
        ///<return>modified</return>
        public static string ConvertPathToWindowsFormat(string path)
        {
            // Forward slashes become backslashes under a leading backslash. For example, "a/b"
            // becomes "\a\b", which is appended to the fixed share root.
            var serverDirectoryRootPath = "\\" + path.Replace("/", "\\");
            return
                @"\\utility-host.example\CSHARE\Share\Machines\utility-host.example" +
                serverDirectoryRootPath;
        }

        /// <summary>
        /// use parameter path convert to linux format 
        /// </summary>
        /// <param name="path">sever path</param>
        /// <summary> Return server directory
        ///</summary>
        ///<return>modified</return>
        public static string ConvertPathToLinuxFormat(string path)
        {
            // Backslashes become slashes, then every "//" is removed. For example, @"\\host\share"
            // becomes "host/share". A doubled slash inside the path is removed too.
            return path.Replace(@"\", "/").Replace("//", "");
        }

        /// <summary>
        /// Convert domain name to punycode
        /// </summary>
        /// <param name="domainName"></param>
        /// <returns></returns>
        public static string IdnToPunyCode(string domainName)
        {
            // The name is validated before IdnMapping. For example, "bücher.example" becomes
            // "xn--bcher-kva.example". An invalid name throws.
            if (RegEx.IsValidDomainName(domainName))
            {
                System.Globalization.IdnMapping idnMapping = new System.Globalization.IdnMapping();
                return idnMapping.GetAscii(domainName);
            }
            throw new Exception("Invalid domain name");
        }

        /// <summary>
        /// provisioning respose excepton
        /// </summary>
        /// <param name="ex">provisioning exception</param>
        /// <returns> return status code</returns>
        protected string GetExceptionErrorCode(Exception ex)
        {
            // Only the inner exception is examined. A ProvisioningRefinedException passed in
            // directly returns null.
            if (ex.InnerException is ProvisioningRefinedException exception)
            {
                var errorCode = exception.ErrorCode;
                return errorCode.ToString();
            }
            return null;
        }

        public static int GetResourceFromList(List<CResourceResource> cResResources , string resourceName)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for a name that is not a
            // ResourceKey member.
            return cResResources.FirstOrDefault(i => i.ResourceKey == (ResourceKey)Enum.Parse(typeof(ResourceKey), resourceName)).Quantity;
        }

        /// <summary>
        /// Each setting is read in its own unit of work. The image comes from the organization's
        /// active resource, the environment from a configured expression, and the SSH settings from
        /// tenant resources.
        /// </summary>
        public AzureConfigurationDto GetAzureSettings(int serverId, int organizationId, string subscriptionId, string region)
        {
            var azureSettings = new AzureConfigurationDto();
            var image = "";
            var env = "";

            using (var uow = ProvisioningHooks.GetUnitOfWorkTxn("Perform", _organizationTransaction.UserId))
            {
                var cTenantResourceRepository = ProvisioningHooks.GetCTenantResourceRepository(uow);
                var cTenantResource = cTenantResourceRepository.GetSingle(i =>
                                    i.ResourceKey == "azurePlatformImage" && i.ResourceStatus && i.OrganizationId == organizationId);
                if (cTenantResource != null)
                {
                    image = cTenantResource.ResourceValue;
                }
            }
            using (var uow = ProvisioningHooks.GetUnitOfWorkTxn("Perform", _organizationTransaction.UserId))
            {
                var systemConfigurationRepository = ProvisioningHooks.GetSystemConfigurationRepository(uow);
                // The row's DataValue is used. The filter requires DataValue to be non-empty.
                var tenantIdentifier = systemConfigurationRepository.GetSingle(i => i.SystemConfigurationKey == "TenantEnvironmentCode" && i.DataValue != "").DataValue;

                // For example, code "7" and region "eastus" give "7,eastus".
                var parameters = $"{tenantIdentifier},{region}";

                var expression = new Interpreter();
                // DynamicExpresso evaluates the configured expression text with "parameters" bound
                // to that string, and the result is turned into text.
                env = expression.Eval(ConfigManager.TenantRemoteEnvironment, new Parameter("parameters", parameters)).ToString();
            }

            using (var uow = ProvisioningHooks.GetUnitOfWorkTxn("Instance", _organizationTransaction.UserId))
            {
                var cTenantResourceRepository = ProvisioningHooks.GetCTenantResourceRepository(uow);
                // These resources are not filtered by organization, so the first matching key
                // across all tenants is used.
                var resourceList = cTenantResourceRepository.GetAll().ToList();
                var ipAddress = resourceList.FirstOrDefault(i => i.ResourceKey == ResourceKey.azureBoxIpAddress.ToString()).ResourceValue;
                var port = resourceList.FirstOrDefault(i => i.ResourceKey == ResourceKey.azureBoxSshPort.ToString()).ResourceValue;
                var user = ManageEncryptDecrypt.Decrypt(ConfigManager.InstanceAccessUserName, ConfigManager.ArmDecryptKey);
                var pass = ManageEncryptDecrypt.Decrypt(ConfigManager.InstanceAccessPassword, ConfigManager.ArmDecryptKey);

                // The fields are joined in the order user, password, IP, port. A comma inside any
                // value would shift the fields for a reader that splits on commas.
                azureSettings.SshServerKey = $"{user},{pass},{ipAddress},{port}";
                azureSettings.PlatformImage = image;
                azureSettings.Environment = env;
            }

            return azureSettings;
        }
    }
}
