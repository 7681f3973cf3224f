/*
 * Exposes HTTP endpoints that provision, update, power-cycle, snapshot, import, transfer and
 * delete virtual machines, and manage their IP and VLAN assignments. Many write endpoints follow
 * one path: load the machine or its virtualization server, check rights on the owning customer
 * resource, persist changes through a transaction interface, then build a message body with
 * PrepareDataToPublishToMq and record it with AddToQueuedOperations for background processing.
 * Machines in an upstream zone instead have IP work done by a synchronous call through a
 * SamplesController instance, and the response returns both the endpoint's and the database's IP
 * lists. Clients get back a pending-task summary or a state string such as ReloadPage,
 * WaitFor60Seconds or NewAdded to drive their polling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using AutoMapper;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.CResource;
using BRARENEX.Workflow.Apis.Models.QueuedOperation;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.SnapShot;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Constants;
using BRARENEX.Provisioning.Endpoints;
using System.Threading;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Net.Mail;
using BRARENEX.Workflow.Apis.Models.Virtualization;


namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Web API controller for routes under virtualization/virtual-machines; the ValidateRights
    /// filter applies to every action, and the two routes beginning with ~/ step outside the prefix
    /// to hang machine lists off a virtualization server. Every dependency is a transaction
    /// interface passed to the constructor, and the instance keeps no other state between calls.
    /// </summary>
    [RoutePrefix("virtualization/virtual-machines")]
    [ValidateRights]
    public class VirtualMachineController : BaseController
    {
        /// <summary>
        /// Reads virtualization servers and machines, writes machine rows, network interfaces and
        /// deletions, and answers whether a zone is upstream, which is what decides between local
        /// and external handling in the IP, VLAN and transfer endpoints.
        /// </summary>
        private readonly IVirtualizationServerTransaction _virtualizationServerTransaction;
        /// <summary>
        /// Cluster configuration lookups: the execution medium of a cluster, machine views with
        /// their virtualization server, pending-task summaries returned to clients, snapshot reads
        /// and VCloud machine creation.
        /// </summary>
        private readonly IClusterConfigurationsTransaction _clusterConfigurationTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IOsTemplatesTransaction _osTemplatesTransaction;
        private readonly IUserTransaction _userTransaction;
        /// <summary>
        /// Sends the provisioned, terminated, ping-confirmation and unexpected-error emails used by
        /// several endpoints below.
        /// </summary>
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;
        /// <summary>
        /// Records queued operations and answers idle and active-task questions; those answers gate
        /// the endpoints, so a second request for the same machine and event is refused or turned
        /// into a polling response.
        /// </summary>
        private readonly IQueuedOperationTransaction _queuedOperationTransaction;
        /// <summary>
        /// Supplies the provisioning endpoint whose user name and password are copied into the
        /// bodies of the external IP calls.
        /// </summary>
        private readonly IProviderTransaction _providerTransaction;
        /// <summary>
        /// Customer resource store: owner lookups for rights checks, IP address lists, status and
        /// last-modified bookkeeping, snapshot relations and resource deletion.
        /// </summary>
        private readonly ICResourceTransaction _cResourceTransaction;
        /// <summary>
        /// Answers IsVcloudSettingEnabled for a caller, which changes how product keys are
        /// validated during provisioning and update.
        /// </summary>
        private readonly ICustomerSettingTransaction _customerSettingTransaction;
        private readonly IVLANTransaction _vLANTransaction;

        /// <summary>
        /// Only stores the injected transactions; none of them is called here, so the assignment
        /// order has no effect.
        /// </summary>
        public VirtualMachineController(IVirtualizationServerTransaction virtualizationServerTransaction, IClusterConfigurationsTransaction clusterConfigurationTransaction,
             IUserPermissionsTransaction userPermTransaction, IServersTransaction serversTransaction, IOsTemplatesTransaction osTemplatesTransaction,
            IUserTransaction userTransaction, IEmailHelperTransaction emailHelperTransaction, IServerResourcesReportTransaction serverResourceTransaction,
            IQueuedOperationTransaction queuedOperationTransaction, IProviderTransaction providerTransaction, ICResourceTransaction cResourceTransaction,
            ICustomerSettingTransaction customerSettingTransaction, IVLANTransaction vLANTransaction)
        {

            _customerSettingTransaction = customerSettingTransaction;
            _cResourceTransaction = cResourceTransaction;
            _virtualizationServerTransaction = virtualizationServerTransaction;
            _queuedOperationTransaction = queuedOperationTransaction;
            _serverResourceTransaction = serverResourceTransaction;
            _clusterConfigurationTransaction = clusterConfigurationTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _providerTransaction = providerTransaction;
            _osTemplatesTransaction = osTemplatesTransaction;
            _userPermTransaction = userPermTransaction;
            _serversTransaction = serversTransaction;
            _userTransaction = userTransaction;
            _vLANTransaction = vLANTransaction;

            // Runs on each construction, so this mapping setup has already happened before any
            // action of the instance calls Mapper.Map.
            MapperHelper.Init();
        }

        /// <summary>
        /// Validates a provisioning request, creates the machine row and queues a VmProvisionEvent;
        /// the path splits on whether the target server is on premises, and remote servers split
        /// again on the cluster's execution medium. Every check returns before the create call, so
        /// a rejected request writes neither a machine row nor a queued operation. The response
        /// carries the new machine's Id, HasPendingTasks and MachineServers.
        /// </summary>
        [Route("")]
        [HttpPost]
        [Audit("VirtualMachines", "AddVirtualMachine", "", "input.DisplayName")]
        [ValidateModel]
        public HttpResponseMessage AddVirtualMachine(AddVmDto input)
        {

            // Null arrives when the body could not be bound, and it is tested before anything
            // dereferences input.
            if (input == null)
            {
                return BadRequestResponse(HelperConstants.ResponseKeys.NoInput);

            }

            // The server is loaded first because the rights section, the name rule and the
            // on-premises branch all read from it.
            var virtualServer = _virtualizationServerTransaction.GetServerByIdForProvisioning(input.VirtualizationServerId);

            #region Check User Rights
            // The caller's API user id is captured once and later passed both to the rights check
            // and to the create call as the acting user.
            int conditionalApiUserId = CApiUserId;
            var virtualServerClusterConfigs = _clusterConfigurationTransaction.ClusterConfigurationsList(virtualServer.Id);
            int resourceIdValidation = input.CustomerResourceId;
            // The owner comes from the customer resource named in the request, not from the
            // caller, so rights are judged against the resource owner; the lookup is expected to
            // find that resource.
            var ownerId = _cResourceTransaction.GetCResourceByIdwithoutobject(resourceIdValidation).CApiUserId; //verifying that rights are are checked for fendeza users
            bool hasPermissionsOnResource = CheckResourceUserRights(input.CustomerResourceId, ownerId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }
            #endregion


            // The name rule is a method of the server model; the literal message below is what the
            // client sees when it rejects the computer name.
            bool isValid = virtualServer.IsValidVmNameOrHostName(input.OsComputerName);
            if (!isValid)
            {
                return BadRequestResponse("The machine name should not be empty, shorter than 15 characters and should not contain any special characters except:  '.', '_', '-'");

            }

            // These OS details feed the licence check, the IP quota check, the template comparison
            // and most fields of the new VmModel, so they are fetched once here.
            var operatingSystemDetails =
                    _osTemplatesTransaction.GetVmOsDetailsForProvisioning(input.ServerOsTemplateId);

            #region License Check

            // A product key is demanded only when the OS is licensed and the caller chose the
            // Licence type; other licence types skip key validation. Example: IsLicensed true,
            // OsVersionLicenceType equal to Licence and an empty key return the EmptyProductKey
            // response.
            if (operatingSystemDetails.IsLicensed) //WS2K8 License check
            {
                if (input.OsVersionLicenceType == (int)OSVersionLicencingTypes.Licence)
                {
                    bool isProductKeyNullOrEmpty = String.IsNullOrEmpty(input.ProductKey);


                    if (isProductKeyNullOrEmpty)
                    {
                        return NotFoundResponse(
                            HelperConstants.ResponseKeys.EmptyProductKey);
                    }
                    bool checkProductKey;
                    // Remote servers, or callers for whom IsVcloudSettingEnabled is true, have the
                    // key checked alone; on-premises servers without that setting also pass the
                    // private-VLAN availability of the requested VLAN ids, so input.Vlans must be
                    // non-null on that path.
                    bool isVcdAvailable = _customerSettingTransaction.IsVcloudSettingEnabled(CApiUserId);
                    if (!virtualServer.IsOnPremises || isVcdAvailable)
                    {
                        checkProductKey = _serversTransaction.CheckVmOsLicenceKey(input.ProductKey);
                    }
                    else
                    {
                        checkProductKey = _serversTransaction.CheckVmOsLicenceKey(input.ProductKey,
                          _vLANTransaction.CheckPrivateVlanAvailability(input.Vlans.Select(x => x.VlanId).ToList()));
                    }

                    if (!checkProductKey)
                    {
                        return
                            NotFoundResponse(HelperConstants.ResponseKeys.
                                NotWS08ProductKey);

                    }
                }
            }

            #endregion

            // On-premises machines are created from the server's active snapshot, so a server
            // without one is refused before the name and quota checks.
            if (virtualServer.IsOnPremises)
            {
                if (virtualServer.ActiveSnapShotId == null)
                {
                    return NotAcceptableResponse(
                      HelperConstants.ResponseKeys.NoActiveSnapShotId);
                }

                // A display name already used on this server is refused; the remote branch does
                // its own check through the execution medium instead.
                bool machineNameExists = virtualServer.VmNameExist(input.DisplayName);
                if (machineNameExists)
                {
                    return
                    ExistsResponse(
                      HelperConstants.ResponseKeys.OnPremVCloudMachineExists);
                }
                #region IP License Check
                // Runs after the name check, so a duplicate name is reported before a quota
                // problem.
                if (CheckSubscriptionIpLimitReach(input.CustomerResourceId))
                {
                    return PreConditionFailedResponse(HelperConstants.ResponseKeys.QuotaLimitReach);
                }
                #endregion
            }
            else
            {
                // Remote provisioning works against the requested cluster configuration, which
                // supplies the resource, the execution medium and the snapshot used later.
                var clusterConfig =
                    _clusterConfigurationTransaction.GetClusterConfigurationModelData(
                        input.ClusterConfigurationId);
                int checkResourceIdMatch;
                
               // Both arms of the conditional produce clusterConfig.CResourceId, since the input
               // id is returned only when it equals that value. Example: input 12 with cluster 12
               // gives 12; input 12 with cluster 30 gives 30.
               checkResourceIdMatch = input.CustomerResourceId == clusterConfig.CResourceId
                    ? input.CustomerResourceId
                    : clusterConfig.CResourceId;

                var cloudResource = GetCloudResource(checkResourceIdMatch);

                // A cluster whose customer resource cannot be resolved is answered as not found
                // rather than as unauthorized.
                if (cloudResource == null)
                {
                    return NotFoundResponse(
                        HelperConstants.ResponseKeys.MachinesResourceNotFound);
                }


                #region Zone Rights Validation

                

                // Zone rights pair the caller's customer resource with the requested cluster
                // configuration; a zone not allocated to it yields NotAcceptable.
                bool checkZoneRights = CheckZoneRights(input.CustomerResourceId, input.ClusterConfigurationId);
                if (!checkZoneRights)
                {
                    return NotAcceptableResponse(HelperConstants.ResponseKeys.ZoneNotAllocated);
                }

                #endregion
                // Uniqueness is checked on the remote side, which is why the execution medium and
                // the cloud server's extended configuration are passed with the name.
                bool machineNameExists = _virtualizationServerTransaction.CheckVmName(_clusterConfigurationTransaction.ExecutionMedium(clusterConfig.Id), input.DisplayName, _clusterConfigurationTransaction.GetCloudServerExtendedConfiguration(clusterConfig.Id));
                if (machineNameExists)
                {
                    return
                  ExistsResponse(HelperConstants.ResponseKeys.
                  OnPremVCloudMachineExists);
                }

                #region IP Subscription Validation
                // Only OS templates flagged IsIpInUse are counted against the StaticIPv4
                // subscription; a non-null result means the quota is reached, and its
                // CurrentAvailableLimit is written into the message.
                if(operatingSystemDetails.IsIpInUse)
                {
                    ResourceSubscriptionInformation ipSubscription = IsQuotaReach(input.CustomerResourceId,
                    ResourceTypeConstants.StaticIPv4);
                   
                    if (ipSubscription != null)
                    {
                        return PreConditionFailedResponse(string.Format(HelperConstants.ResponseKeys.ExceedingIpQuotaLimit, ipSubscription.CurrentAvailableLimit));
                    }
                }
                

                #endregion

                #region IP License Check
                // The same subscription IP-limit check as the on-premises branch, run after the
                // StaticIPv4 quota check.
                if (CheckSubscriptionIpLimitReach(input.CustomerResourceId))
                {
                    return PreConditionFailedResponse(HelperConstants.ResponseKeys.QuotaLimitReach);
                }
                #endregion

            }

            var operatingSystemConfig =
                _serversTransaction.GetVmOsConfigForProvisioning(input.ServerOsTemplateId);

            // A null or empty config string leaves Configuration null; otherwise the JSON becomes
            // a dynamic object handed to the machine model as is.
            dynamic provisionValue = string.IsNullOrEmpty(operatingSystemConfig) ? null:JsonHelper.Deserialize(operatingSystemConfig);

            // os describes the requested template; templateOs, built from the Template* fields,
            // describes the source image, whose template name or processor count some paths use.
            var os = GetOperatingSystem(operatingSystemDetails.OsId,
                operatingSystemDetails.OsVersions, operatingSystemDetails.Oss);

            if (virtualServer.IsOnPremises)
            {

                OsDto templateOs = GetOperatingSystem(operatingSystemDetails.TemplateOsId,
               operatingSystemDetails.TemplateOsVersions, operatingSystemDetails.TemplateOss);


                // Versions are compared after trimming and ignoring case, so 'Server 2019 '
                // matches 'server 2019' while '2016' against '2019' returns OsVersionMisMatched.
                bool osMatch = operatingSystemDetails.OsVersions.Trim().Equals(
                   operatingSystemDetails.TemplateOsVersions.Trim(),
                    StringComparison.OrdinalIgnoreCase);

                if (!osMatch)
                {
                    return BadRequestResponse(HelperConstants.ResponseKeys.OsVersionMisMatched);
                }

                // The row is written before queuing because its id goes into the message body and
                // the queued row. Memory multiplies MemorySize by 1024 twice, so 4 becomes
                // 4194304; DiskSize reads DiskDrives[0], which needs at least one drive on the
                // template. ActiveSnapShotId.Value has a value here because a null snapshot
                // returned earlier.
                int virtualMachineId = _virtualizationServerTransaction.CreateVirtualMachine(
                    new VmModel
                    {
                        VirtualServerId = virtualServer.Id,
                        ActiveSnapShotId = virtualServer.ActiveSnapShotId.Value,
                        OsVersionLicenceType = input.OsVersionLicenceType,
                        ProductKey = input.ProductKey,
                        DiskAttached = os.OperatingSystemTemplate.DiskDrives.Count,
                        CustomerLicenceKey = operatingSystemDetails.CustomerLicenceKey,
                        DisplayName = input.DisplayName,
                        IsOnPremise = true,
                        UserId = CApiUserId,
                        VmName = input.DisplayName,

                        NetworkAdapters = os.OperatingSystemTemplate.NetworkAdapters.Count,
                        Processor = os.OperatingSystemTemplate.Processors,
                        Memory = os.OperatingSystemTemplate.MemorySize * 1024 * 1024,
                        DiskSize = os.OperatingSystemTemplate.DiskDrives[0].Size,

                        RootPassword = input.RootPassword,
                        OsComputerName = input.OsComputerName,
                        OsTemplateName = operatingSystemDetails.OsTemplateName,
                        IsWindowsOs = operatingSystemDetails.IsWindows,
                        OsName = os.OsName,
                        OsLanguageId = operatingSystemDetails.OsLanguageId,
                        Ssn = operatingSystemDetails.Ssn,
                        OrganizationName = operatingSystemDetails.OrganizationName,
                        OrganizationOwner = operatingSystemDetails.OrganizationOwner,
                        IpAddress = input.IpAddress,
                        IpSubnet = input.IpSubnet,
                        Gateway = input.Gateway,
                        Dns1 = input.Dns1,
                        TemplateActiveSnapShotId = operatingSystemDetails.ActiveSnapShotId,
                        VirtualNetToVLAN = AssignVlans(input.Vlans),
                        IsVmClone = input.IsVmClone,
                        ServiceLevelId = input.ServiceLevelId,
                        ServerOsTemplateId = input.ServerOsTemplateId,
                        VmCPU = input.CpuCores,
                        VmRam = input.RamMb,
                        DiskAttachedSize = input.DiskGb,
                        CustomerResourceId = input.CustomerResourceId,
                        ProvisioningNote = operatingSystemDetails.ProvisioningNote ?? "",
                        CloudUsername = operatingSystemDetails.CloudUsername ?? "",
                        CloudUserPassword = operatingSystemDetails.CloudUserPassword ?? "",
                        VmTemplateName = templateOs.OperatingSystemTemplate.TemplateName,
                        OsValues = AssignOsValues(operatingSystemDetails, input),
                        Configuration = provisionValue
                    }, conditionalApiUserId);


                // The input DTO is reused as the message source; these four properties are filled
                // only now because they depend on the server and the new machine id, and
                // ExecutionMedium is 0 on this path.
                input.ProvisioningEndpointId = virtualServer.ProvisioningEndpointId;
                input.ExecutionMedium = 0;
                input.VirtualMachineId = virtualMachineId;
                input.OperatingSystemTemplate = operatingSystemDetails;

                var bodyToMq = PrepareDataToPublishToMq(input);
                // Only the on-premises path stamps TargetResourceId on the message, taken from the
                // server details of the input virtualization server.
                bodyToMq.UserInfo.TargetResourceId = _serversTransaction.GetServerDetailsForResource(input.VirtualizationServerId).TargetResourceId;
                QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
                queuedOperations.BodyObject = bodyToMq;
                queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmProvisionEvent;
                // OperationTaskId ties the queued row to the operation id created inside this
                // body, so both must come from the same bodyToMq.
                queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
                queuedOperations.VirtualMachineId = virtualMachineId;
                queuedOperations.ServerConnectionVirtualizationServerId = virtualServer.Id;
                queuedOperations.SendGridEmailTemplateId = (int)HelperConstants.SendGridTemplateIds.VmProvisioned;
                queuedOperations.UserId = GetCurrentUserId();
                _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);

                // The machine view is read after the operation has been recorded, and only three
                // of its properties are returned.
                var virtualMachineModel = _virtualizationServerTransaction.GetVirtualMachine(virtualMachineId);


                dynamic result = new
                {
                    virtualMachineModel.Id,
                    virtualMachineModel.HasPendingTasks,
                    virtualMachineModel.MachineServers
                };

                return SuccessResponse(result);


            }



            #region Check if VCD or Hypervisor
            // Reached only for servers that are not on premises; the cluster configuration is read
            // again to get its execution medium and snapshot.
            var mappedObject = _clusterConfigurationTransaction.GetClusterConfigurationModelData(
                 input.ClusterConfigurationId);

            var executionMedium = _clusterConfigurationTransaction.ExecutionMedium(mappedObject.Id);
            #endregion
            OsTemplatesModelData osTemplate;
            switch (executionMedium)
            {

                // VCloud clusters fetch the template by path from the cloud server, derive the
                // machine name from the OS template name rather than the display name, and create
                // the machine through the cluster transaction.
                case (int)ExecutionMedium.VCloud:
                    osTemplate =
                         _serversTransaction.GetVcdTemplateForProvisioningByPath(
                            operatingSystemDetails.TemplateName, _clusterConfigurationTransaction.GetCloudServerExtendedConfiguration(mappedObject.Id));
                    // Special characters are replaced according to IsWindows, then names longer
                    // than 15 keep their first 14 characters: a 20-character name ends up 14 long,
                    // while one of exactly 15 stays whole.
                    var machineName = _osTemplatesTransaction.ReplaceSpecialCharactersInMachineName(operatingSystemDetails.OsTemplateName, operatingSystemDetails.IsWindows);
                     var machineNames = machineName.Length > 15
                    ? machineName.Substring(0, 14)
                    : machineName;
                    OsDto templateOs = GetOperatingSystem(operatingSystemDetails.TemplateOsId,
                 operatingSystemDetails.TemplateOsVersions, operatingSystemDetails.TemplateOss);

                    // The same trimmed, case-insensitive version comparison as the on-premises
                    // path; a mismatch returns before the cloud machine is created.
                    bool osMatch = operatingSystemDetails.OsVersions.Trim().Equals(
                   operatingSystemDetails.TemplateOsVersions.Trim(),
                  StringComparison.OrdinalIgnoreCase);

                    if (!osMatch)
                    {
                        return BadRequestResponse(HelperConstants.ResponseKeys.OsVersionMisMatched);
                    }

                    // Differs from the on-premises model: UserId is the current user, Processor
                    // comes from templateOs, VmName and OsComputerName are the shortened
                    // template-derived name, and VmTemplateName comes from the template fetched by
                    // path.
                    var vCloudMachine = _clusterConfigurationTransaction.CreateVCloudMachine(
                        new VmModel
                        {
                            VirtualServerId = virtualServer.Id,
                            ActiveSnapShotId = mappedObject.ActiveSnapShotId,

                            OsVersionLicenceType = input.OsVersionLicenceType,
                            ProductKey = input.ProductKey,
                            DiskAttached = os.OperatingSystemTemplate.DiskDrives.Count,
                            CustomerLicenceKey = operatingSystemDetails.CustomerLicenceKey,
                            DisplayName = input.DisplayName,
                            IsOnPremise = false,
                            UserId = GetCurrentUserId(),
                            VmName = machineNames,
                            NetworkAdapters = os.OperatingSystemTemplate.NetworkAdapters.Count,
                            Processor = templateOs.OperatingSystemTemplate.Processors,
                            Memory = os.OperatingSystemTemplate.MemorySize * 1024 * 1024,
                            DiskSize = os.OperatingSystemTemplate.DiskDrives[0].Size,

                            RootPassword = input.RootPassword,
                            OsComputerName = machineNames,
                            OsTemplateName = operatingSystemDetails.OsTemplateName,
                            IsWindowsOs = operatingSystemDetails.IsWindows,
                            OsName = os.OsName,
                            OsLanguageId = operatingSystemDetails.OsLanguageId,
                            Ssn = operatingSystemDetails.Ssn,
                            OrganizationName = operatingSystemDetails.OrganizationName,
                            OrganizationOwner = operatingSystemDetails.OrganizationOwner,
                            IpAddress = input.IpAddress,
                            IpSubnet = input.IpSubnet,
                            Gateway = input.Gateway,
                            Dns1 = input.Dns1,
                            // ReSharper disable once PossibleInvalidOperationException
                            TemplateActiveSnapShotId = operatingSystemDetails.ActiveSnapShotId,
                            VirtualNetToVLAN = AssignVlans(input.Vlans),
                            IsVmClone = input.IsVmClone,
                            ServiceLevelId = input.ServiceLevelId,
                            ServerOsTemplateId = input.ServerOsTemplateId,
                            VmCPU = input.CpuCores,
                            VmRam = input.RamMb,
                            DiskAttachedSize = input.DiskGb,
                            CustomerResourceId = input.CustomerResourceId,
                            ProvisioningNote = operatingSystemDetails.ProvisioningNote ?? "",
                            CloudUsername = operatingSystemDetails.CloudUsername ?? "",
                            CloudUserPassword = operatingSystemDetails.CloudUserPassword ?? "",
                            OsValues = AssignOsValues(operatingSystemDetails, input),
                            VmTemplateName = osTemplate.OperatingSystemTemplate.TemplateName,
                            Configuration = provisionValue
                        }, conditionalApiUserId);


                    // The body is built from input as it stands at this point, so these properties
                    // must be set before PrepareDataToPublishToMq is called.
                    input.ExecutionMedium = (int)ExecutionMedium.VCloud;
                    input.OperatingSystemTemplate = operatingSystemDetails;
                    input.ProvisioningEndpointId = virtualServer.ProvisioningEndpointId;
                    input.VirtualMachineId = vCloudMachine;
                    var bodyToMqVcloud = PrepareDataToPublishToMq(input);



                    QueuedOperationModelData queuedOperationsVcd = new QueuedOperationModelData();
                    queuedOperationsVcd.BodyObject = bodyToMqVcloud;
                    queuedOperationsVcd.EventName = (int) HelperConstants.EventsNamesMachine.VmProvisionEvent;
                    queuedOperationsVcd.OperationTaskId = bodyToMqVcloud.QueueOperation.OperationId;
                    queuedOperationsVcd.VirtualMachineId = vCloudMachine;
                    // This queued row points at the cluster's VirtualServerId, while the
                    // on-premises and default paths use the input server's Id.
                    queuedOperationsVcd.ServerConnectionVirtualizationServerId = mappedObject.VirtualServerId;
                    queuedOperationsVcd.SendGridEmailTemplateId = (int)HelperConstants.SendGridTemplateIds.VmProvisioned;
                    _queuedOperationTransaction.AddToQueuedOperations(queuedOperationsVcd);
                    var vcloudMachineModel = _clusterConfigurationTransaction.GetVirtualMachine(vCloudMachine);
                    // Of the three provisioning paths, only this one sends the provisioned email
                    // directly; the others set just an email template id on the queued row.
                    _emailHelperTransaction.SendVmProvisionedEmail(vcloudMachineModel.VirtualMachineDisplayName, CUserId);
                    dynamic result = new
                    {
                        vcloudMachineModel.Id,
                        vcloudMachineModel.HasPendingTasks,
                        vcloudMachineModel.MachineServers
                    };

                    return SuccessResponse(result);

                // Any other execution medium goes through the virtualization server transaction,
                // with the display name shortened by the same rule: longer than 15 keeps 14
                // characters.
                default:
                    var virtualMachineId = _virtualizationServerTransaction.CreateVirtualMachine(
                        new VmModel
                        {
                            VirtualServerId = virtualServer.Id,
                            ActiveSnapShotId = mappedObject.ActiveSnapShotId,

                            OsVersionLicenceType = input.OsVersionLicenceType,
                            ProductKey = input.ProductKey,
                            DiskAttached = os.OperatingSystemTemplate.DiskDrives.Count,
                            CustomerLicenceKey = operatingSystemDetails.CustomerLicenceKey,
                            DisplayName = input.DisplayName,
                            IsOnPremise = false,
                            UserId = GetCurrentUserId(),
                            VmName = input.DisplayName.Length > 15
                            ? input.DisplayName.Substring(0, 14)
                            : input.DisplayName,
                            NetworkAdapters = os.OperatingSystemTemplate.NetworkAdapters.Count,
                            Processor = os.OperatingSystemTemplate.Processors,
                            Memory = os.OperatingSystemTemplate.MemorySize * 1024 * 1024,
                            DiskSize = os.OperatingSystemTemplate.DiskDrives[0].Size,

                            RootPassword = input.RootPassword,
                            OsComputerName = input.OsComputerName,
                            OsTemplateName = operatingSystemDetails.OsTemplateName,
                            IsWindowsOs = operatingSystemDetails.IsWindows,
                            OsName = os.OsName,
                            OsLanguageId = operatingSystemDetails.OsLanguageId,
                            Ssn = operatingSystemDetails.Ssn,
                            OrganizationName = operatingSystemDetails.OrganizationName,
                            OrganizationOwner = operatingSystemDetails.OrganizationOwner,
                            IpAddress = input.IpAddress,
                            IpSubnet = input.IpSubnet,
                            Gateway = input.Gateway,
                            Dns1 = input.Dns1,
                            // ReSharper disable once PossibleInvalidOperationException
                            TemplateActiveSnapShotId = operatingSystemDetails.ActiveSnapShotId,
                            VirtualNetToVLAN = AssignVlans(input.Vlans),
                            IsVmClone = input.IsVmClone,
                            ServiceLevelId = input.ServiceLevelId,
                            ServerOsTemplateId = input.ServerOsTemplateId,
                            VmCPU = input.CpuCores,
                            VmRam = input.RamMb,
                            DiskAttachedSize = input.DiskGb,
                            CustomerResourceId = input.CustomerResourceId,
                            ProvisioningNote = operatingSystemDetails.ProvisioningNote ?? "",
                            CloudUsername = operatingSystemDetails.CloudUsername ?? "",
                            CloudUserPassword = operatingSystemDetails.CloudUserPassword ?? "",
                            OsValues = AssignOsValues(operatingSystemDetails, input),
                            Configuration = provisionValue
                        }, conditionalApiUserId);


                    // Body and queued row are prepared as in the VCloud case, except that the row
                    // references virtualServer.Id and no email is sent here.
                    input.ExecutionMedium = (int)ExecutionMedium.VCloud;
                    input.ProvisioningEndpointId = virtualServer.ProvisioningEndpointId;
                    input.VirtualMachineId = virtualMachineId;
                    input.OperatingSystemTemplate = operatingSystemDetails;
                    var bodyToMq = PrepareDataToPublishToMq(input);
                    QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
                    queuedOperations.BodyObject = bodyToMq;
                    queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmProvisionEvent;
                    queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
                    queuedOperations.VirtualMachineId = virtualMachineId;
                    queuedOperations.ServerConnectionVirtualizationServerId = virtualServer.Id;
                    queuedOperations.SendGridEmailTemplateId = (int)HelperConstants.SendGridTemplateIds.VmProvisioned;
                    _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);


                    var virtualMachineModel = _virtualizationServerTransaction.GetVirtualMachine(virtualMachineId);


                    dynamic resultHyper = new
                    {
                        virtualMachineModel.Id,
                        virtualMachineModel.HasPendingTasks,
                        virtualMachineModel.MachineServers
                    };

                    return SuccessResponse(resultHyper);


            }




        }

        /// <summary>
        /// Re-validates an existing machine's settings, writes them and queues a VmModifyEvent; the
        /// machine's stored customer resource, not the request, decides which resource is checked
        /// and saved. Unlike AddVirtualMachine, no IP quota or duplicate-name check runs here.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}")]
        [HttpPut]
        [Audit("VirtualMachines", "UpdateVirtualMachine", "", "input.DisplayName")]
        [ValidateModel]
        public HttpResponseMessage UpdateVirtualMachine(int virtualMachineId, UpdateVmDto input)
        {
            if (input == null)
            {

                return BadRequestResponse(HelperConstants.ResponseKeys.NoInput);

            }

            // The detail model supplies the customer resource and virtualization server that the
            // rights, zone, name and licence checks read.
            var machine = _cResourceTransaction.GetVirtualMachineDetail(virtualMachineId);

            #region Check user rights

            int conditionalApiUserId = CApiUserId;
            int cResourceId = machine.CustomerResourceId;

            // The caller's API user id is passed in both user positions here, whereas
            // AddVirtualMachine passes the resource owner as the second argument.
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId,CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }

            #endregion



            int checkResourceId = cResourceId;
           
            var cloudResource = GetCloudResource(checkResourceId);

            if (cloudResource == null)
            {
                return NotFoundResponse(
                    HelperConstants.ResponseKeys.MachinesResourceNotFound);
            }

            var operatingSystemDetails =
                _osTemplatesTransaction.GetVmOsDetailsForProvisioning(input.ServerOsTemplateId);
            // The name rule comes from the machine's own server, not from a server id in the
            // request.
            bool isValid = machine.VirtualizationServer.IsValidVmNameOrHostName(input.OsComputerName);
            if (!isValid)
            {
                return BadRequestResponse("The machine name should not be empty, shorter than 15 characters and should not contain any special characters except:  '.', '_', '-'");
            }

            #region Zone Rights Validation

            bool checkZoneRights = CheckZoneRights(checkResourceId, machine.VirtualizationServer.ClusterConfigurationId);
            if (!checkZoneRights)
            {
                return NotAcceptableResponse(HelperConstants.ResponseKeys.ZoneNotAllocated);
            }

            #endregion

            #region License Check
            if (operatingSystemDetails.IsLicensed) //WS2K8 License check
            {
                if (input.OsVersionLicenceType == (int)OSVersionLicencingTypes.Licence)
                {
                    bool isProductKeyNullOrEmpty = String.IsNullOrEmpty(input.ProductKey);


                    if (isProductKeyNullOrEmpty)
                    {
                        return NotFoundResponse(
                            HelperConstants.ResponseKeys.EmptyProductKey);
                    }

                    bool checkProductKey;
                    bool isVcdAvailable = _customerSettingTransaction.IsVcloudSettingEnabled(CApiUserId);
                    // Same key-validation split as provisioning: off-premises servers or an
                    // enabled IsVcloudSettingEnabled check the key alone, otherwise the
                    // private-VLAN availability of the requested VLANs is passed too.
                    if (!machine.VirtualizationServer.IsOnPremises || isVcdAvailable)
                    {
                        checkProductKey = _serversTransaction.CheckVmOsLicenceKey(input.ProductKey);
                    }
                    else
                    {
                        checkProductKey = _serversTransaction.CheckVmOsLicenceKey(input.ProductKey,
                          _vLANTransaction.CheckPrivateVlanAvailability(input.Vlans.Select(x => x.VlanId).ToList()));
                    }

                    if (!checkProductKey)
                    {
                        return NotFoundResponse(HelperConstants.ResponseKeys.NotWS08ProductKey);
                    }
                }
            }

            #endregion

            var operatingSystemConfig =
                _serversTransaction.GetVmOsConfigForProvisioning(input.ServerOsTemplateId);
            dynamic provisionValue = string.IsNullOrEmpty(operatingSystemConfig) ? null:JsonHelper.Deserialize(operatingSystemConfig);

            // Only the listed settings are written; the template disk, memory and processor values
            // used during provisioning are not part of an update.
            _virtualizationServerTransaction.UpdateVirtualMachine(
                new VmModel
                {
                    OsVersionLicenceType = input.OsVersionLicenceType,
                    ProductKey = input.ProductKey,
                    DisplayName = input.DisplayName,
                    UserId = CApiUserId,
                    RootPassword = input.RootPassword,
                    OsComputerName = input.OsComputerName,
                    OsTemplateName = operatingSystemDetails.OsTemplateName,
                    IsWindowsOs = operatingSystemDetails.IsWindows,
                    OsLanguageId = operatingSystemDetails.OsLanguageId,
                    Ssn = operatingSystemDetails.Ssn,
                    OrganizationName = operatingSystemDetails.OrganizationName,
                    OrganizationOwner = operatingSystemDetails.OrganizationOwner,
                    IpAddress = input.IpAddress,
                    IpSubnet = input.IpSubnet,
                    Gateway = input.Gateway,
                    Dns1 = input.Dns1,
                    VirtualNetToVLAN = AssignVlans(input.Vlans),
                    IsVmClone = input.IsVmClone, //machine has no vcd id but will serve the purpose of machine restart with current settings
                    ServiceLevelId = input.ServiceLevelId,
                    ServerOsTemplateId = input.ServerOsTemplateId,
                    VmCPU = input.CpuCores,
                    VmRam = input.RamMb,
                    CustomerResourceId = cResourceId,
                    ProvisioningNote = operatingSystemDetails.ProvisioningNote ?? "",
                    CloudUsername = operatingSystemDetails.CloudUsername ?? "",
                    CloudUserPassword = operatingSystemDetails.CloudUserPassword ?? "",
                    OsValues = AssignOsValues(operatingSystemDetails, input),
                    Configuration = provisionValue
                }, virtualMachineId, conditionalApiUserId);

            input.ProvisioningEndpointId = machine.VirtualizationServer.ProvisioningEndpointId;

            // The medium is derived from IsOnPremises alone: on-premises servers get
            // ExecutionMedium.XenServer, all others ExecutionMedium.VCloud.
            input.ExecutionMedium = machine.VirtualizationServer.IsOnPremises
                ? (int)ExecutionMedium.XenServer
                : (int)ExecutionMedium.VCloud;
            input.OperatingSystemTemplate = operatingSystemDetails;
            input.VirtualMachineId = virtualMachineId;
            var bodyToMq = PrepareDataToPublishToMq(input);

            QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
            queuedOperations.BodyObject = bodyToMq;
            queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmModifyEvent;
            queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
            queuedOperations.VirtualMachineId = virtualMachineId;
            queuedOperations.ServerConnectionVirtualizationServerId = machine.VirtualizationServer.Id;
            queuedOperations.UserId = CUserId;
            _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);

            // The pending-task summary for the machine is returned rather than the updated model.
            var result = _clusterConfigurationTransaction.GetVmHasPendingTask(virtualMachineId);


            return SuccessResponse(result);

        }

        /// <summary>
        /// Replaces a machine's VLAN assignment. Upstream zones write the interfaces, queue a
        /// VmVlanModifiedEvent and return the pending-task summary; other zones refuse machines
        /// that already hold allocations and otherwise update the interfaces directly, with nothing
        /// queued.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/vlan")]
        [ValidateModel]
        [Audit("VirtualMachines", "UpdateVLan", "", "virtualMachineId")]
        [HttpPut]
        public HttpResponseMessage UpdateVLan(int virtualMachineId, UpdateVLanDto vLanDto)
        {
            int conditionalApiUserId = CApiUserId;
            var mappedData = _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);

            #region Check Rights

            int cResourceId = mappedData.CustomerResourceId;

            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }
            #endregion

            bool isUpstreamZone = _virtualizationServerTransaction.IsUpStramZone(mappedData.VirtualServerId);

            if (isUpstreamZone)
            {
                // False means a VmModifyEvent for this machine is still outstanding at the current
                // UTC time, so the request is refused before anything is written.
                var getQueuedOperationIds =
                _queuedOperationTransaction.IsM3tIdleForVirtualMachine(virtualMachineId, (int)HelperConstants.EventsNamesMachine.VmModifyEvent,
                    DateTime.UtcNow);

                if (!getQueuedOperationIds)
                {
                    return BadRequestResponse("Modification already in progress, please wait");
                }


                int checkResourceId = mappedData.CustomerResourceId;

                var cloudResource = GetCloudResource(checkResourceId);

                if (cloudResource == null)
                {
                    return NotFoundResponse(
                        HelperConstants.ResponseKeys.MachinesResourceNotFound);
                }

                _virtualizationServerTransaction.UpdateNetworkInterfaceUpstreamZone(virtualMachineId, AssignVlans(vLanDto.Vlans), conditionalApiUserId);

                // A fresh AddVmDto carries only endpoint, medium and machine id; the VLAN data is
                // written by the call above rather than sent in the body.
                var input = new AddVmDto();
                input.ProvisioningEndpointId = mappedData.VirtualizationServer.ProvisioningEndpointId;
                input.ExecutionMedium = mappedData.VirtualizationServer.IsOnPremises
                    ? (int)ExecutionMedium.XenServer
                    : (int)ExecutionMedium.VCloud;

                input.VirtualMachineId = virtualMachineId;
                var bodyToMq = PrepareDataToPublishToMq(input);

                QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
                queuedOperations.BodyObject = bodyToMq;
                queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmVlanModifiedEvent;
                queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
                queuedOperations.VirtualMachineId = virtualMachineId;
                queuedOperations.ServerConnectionVirtualizationServerId = mappedData.VirtualizationServer.Id;
                queuedOperations.UserId = CApiUserId;
                _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);
                var result = _clusterConfigurationTransaction.GetVmHasPendingTask(virtualMachineId);

                return SuccessResponse(result);

            }

            else
            {
                // A machine that already has allocations gets a conflict response and keeps its
                // VLANs.
                bool hasActiveAllocations = _virtualizationServerTransaction.IsVmGarvarenExist(virtualMachineId);

                if (hasActiveAllocations)
                {
                    return ConfilctResponse(HelperConstants.ResponseKeys.GarvarenAssignedAlready);
                }

                // The model only carries the converted VLAN list; the update call receives that
                // list and the caller id directly.
                VmModel model = new VmModel();
                model.VirtualNetToVLAN = AssignVlans(vLanDto.Vlans);
                model.UserId = CApiUserId;


                _virtualizationServerTransaction.UpdateNetworkInterface(virtualMachineId, model.VirtualNetToVLAN,
                    conditionalApiUserId

                    );
                return OkResponse();
            }


        }
        private bool IsAllowed(int firstId, int secondId)
        {
            return true;
        }

        /// <summary>
        /// Although a GET, the default path queues a VmModifyEvent for the machine and returns its
        /// pending-task summary; with thumbnail=true it returns a mapped thumbnail DTO and calls
        /// UpdateVwmIp instead. Rights on the machine's customer resource are checked before either
        /// path.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}", Name = "GetVirtualMachineDetails")]
        [HttpGet]
        public HttpResponseMessage GetVirtualMachineDetails(int virtualMachineId, bool thumbnail = false)
        {
            int conditionalApiUserId = CApiUserId;

            var getVirtualMachineDetail = _cResourceTransaction.GetVirtualMachineDetail(virtualMachineId);
            var cResourceId = getVirtualMachineDetail.CustomerResourceId;
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }


            if (thumbnail)
            {
                var getVmModel = _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);
                // The named mapping is selected before Mapper.Map so the thumbnail DTO is built
                // with that configuration.
                SetMappingConfigurations("VmThumbnail", "ApiDetails");
                var mappedObject = Mapper.Map<BRARENEX.Workflow.Apis.Models.Virtualization.VmModel, VmThumbnailDto>(getVmModel);



                // Called after the DTO has been mapped, with the machine's servers and
                // virtualization server.
                UpdateVwmIp(getVmModel.MachineServers, getVmModel.VirtualizationServer, false);
                return SuccessResponse(mappedObject);
            }


            // Idle means no VmModifyEvent is outstanding; a busy machine gets 'Modification
            // already in progress' and nothing is queued.
            var getQueuedOperationIds =
              _queuedOperationTransaction.IsModifyRequestIdle(virtualMachineId, (int)HelperConstants.EventsNamesMachine.VmModifyEvent,
                  DateTime.UtcNow);

            if (!getQueuedOperationIds)
            {
                return BadRequestResponse("Modification already in progress, please wait");
            }

            var input = new AddVmDto();
            input.ProvisioningEndpointId = getVirtualMachineDetail.VirtualizationServer.ProvisioningEndpointId;
            input.VirtualMachineId = virtualMachineId;
            input.ExecutionMedium = getVirtualMachineDetail.VirtualizationServer.IsOnPremises
                ? (int)ExecutionMedium.XenServer
                : (int)ExecutionMedium.VCloud;
            var bodyToMq = PrepareDataToPublishToMq(input);

            QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
            queuedOperations.BodyObject = bodyToMq;
            queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmModifyEvent;
            queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
            queuedOperations.VirtualMachineId = virtualMachineId;
            queuedOperations.ServerConnectionVirtualizationServerId = getVirtualMachineDetail.VirtualizationServer.Id;
            // This queued row carries the VmProvisioned email template id, the same one used when
            // provisioning.
            queuedOperations.SendGridEmailTemplateId = (int)HelperConstants.SendGridTemplateIds.VmProvisioned;

            queuedOperations.UserId = GetCurrentUserId();
            _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);

            var result = _clusterConfigurationTransaction.GetVmHasPendingTask(virtualMachineId);


            return SuccessResponse(result);

        }

        /// <summary>
        /// Lists the machines known for one virtualization server, mapped to
        /// VirtualMachinesListServerDto and wrapped in a SystemMachine property.
        /// </summary>
        [HttpGet]
        [Route("~/virtualization-server/{serverId:int:min(1)}/virtual-machines", Name = "SystemVirtualMachinesList")]
        public HttpResponseMessage SystemVirtualMachinesList(int serverId)
        {
            var apiUserId = GetCurrentUser().CApiUserId;

            var machinesList = _cResourceTransaction.SystemVirtualMachinesList(
                serverId);
            dynamic result = new
            {
                SystemMachine = Mapper.Map<List<BRARENEX.Workflow.Apis.Models.VirtualMachines.VirtualMachinesListServerDto>>
                    (machinesList)
            };
            return SuccessResponse(result);
        }

        /// <summary>
        /// Returns one machine on a server, selected by its GUID string, in the same SystemMachine
        /// wrapper as the list; the named mapping is selected before Mapper.Map.
        /// </summary>
        [HttpGet]
        [Route("~/virtualization-server/{serverId:int:min(1)}/virtual-machines/{virtualMachineGuid}", Name = "GetSystemVirtualMachineSettings")]
        public HttpResponseMessage GetSystemVirtualMachineSettings(int serverId, string virtualMachineGuid)
        {
            var apiUserId = GetCurrentUser().CApiUserId;

            var virtualMachine = _cResourceTransaction.GetSystemVirtualMachineSettings(
                serverId, virtualMachineGuid);

            SetMappingConfigurations("VirtualMachinesListServer", "ApiDetails");

            dynamic result = new
            {
                SystemMachine = Mapper.Map<BRARENEX.Workflow.Apis.Models.VirtualMachines.VirtualMachinesListServerDto>(virtualMachine)
            };

            return SuccessResponse(result);
        }


        /// <summary>
        /// Deletes a machine's customer resource once no operation or cluster provisioning blocks
        /// it and the caller has rights. The name handed to the deletion depends on whether the
        /// endpoint still knows the display name, and only in that case is a termination email
        /// sent.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}")]
        [HttpDelete]
        [Audit("VirtualMachines", "DeleteVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage DeleteVirtualMachine(int virtualMachineId)
        {
            var userId = CApiUserId;
            // A latest operation task normally blocks deletion with 'Machine in progress'. The one
            // exception is a TerminateWatchMachine task while AmazonIntegration.IntegrationActive
            // is true: then the job status is read from the stored RawScopeJson.
            OperationTask activeOperationTask = _queuedOperationTransaction.CheckLatestOperationTaskByVmId(virtualMachineId);
            if (activeOperationTask != null)
            {               
                if (AmazonIntegration.IntegrationActive && activeOperationTask.OperationType == (int)QueueOperationTypes.TerminateWatchMachine)
                {
                    var internalMachine = _cResourceTransaction.GetVirtualMachineInternalDetails(virtualMachineId);
                    if (internalMachine != null && internalMachine.RawScopeJson != null)
                    {
                        var res = JsonHelper.Deserialize(internalMachine.RawScopeJson);
                        if (res != null && res.actionStatus != null && res.actionStatus.status != null)
                        {
                            string currentStatus = res.actionStatus.status;

                            // Any of these eight statuses refuses deletion; any other non-null
                            // status aborts the watch job and deletion continues. Example: Running
                            // returns 'Job is in-process', while a status outside the list calls
                            // AbortClientWatchJob and falls through. Missing JSON or a missing
                            // status also falls through, without an abort.
                            if (currentStatus == JobStatus.Running ||
                                currentStatus == JobStatus.Aborting ||
                                currentStatus == JobStatus.Success ||
                                currentStatus == JobStatus.Failed ||
                                currentStatus == JobStatus.OnSuccess ||
                                currentStatus == JobStatus.OnFailure || 
                                currentStatus == JobStatus.Aborted || currentStatus == JobStatus.InQueue) 
                            {
                                return BadRequestResponse("Job is in-process");
                            }
                            else
                            {
                                AbortClientWatchJob(internalMachine.RawScopeJson);
                            }
                        }
                    }
                }
                else
                    return BadRequestResponse("Machine in progress");
            }


            // The cluster of the machine's server must not be provisioning; this is tested before
            // the rights section.
            var config = _cResourceTransaction.MachineInformation(virtualMachineId);
            if (CheckAlreadyProvisioningState(config.VirtualizationServer.ClusterConfigurationId))
            {
                return BadRequestResponse(HelperConstants.ResponseKeys.ClusterInProgress);
            }

            #region Check User Rights
            var machine = _cResourceTransaction.GetVirtualMachineDetail(virtualMachineId);
            int conditionalApiUserId = CApiUserId;
            // The owner id from the customer resource is cast to int and passed as the third
            // argument of the rights check.
            var getOwnerId = _cResourceTransaction.GetCResourceByIdwithoutobject(machine.CustomerResourceId).CApiUserId;

            bool hasPermissionsOnResource = CheckResourceUserRights(machine.CustomerResourceId, conditionalApiUserId, (int)getOwnerId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }
            #endregion

            var machineWithMapping =
                _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);
            if (machineWithMapping != null)
            {
                string virtualMachineNameToDelete = machine.CustomerResourceName;

                // When the endpoint reports the display name as existing, deletion uses the
                // resource name and a termination email goes to the user; otherwise deletion uses
                // VirtualMachineName and no email is sent.
                bool response =
                    _cResourceTransaction.IsVirtualMachineExist(machineWithMapping.VirtualizationServer
                        .ProvisioningEndpointId,
                        userId,
                        machineWithMapping.VirtualMachineDisplayName);
                if (!response)
                {
                    virtualMachineNameToDelete = machineWithMapping.VirtualMachineName;
                }
                else
                {
                    _emailHelperTransaction.SendVmTerminatedEmail(userId);
                }
                var executionMedium = _clusterConfigurationTransaction.ExecutionMedium(machineWithMapping.ClusterConfiguration.Id);
                // Servers.FirstOrDefault() needs at least one server on the virtualization server;
                // its address, both machine names, the execution medium and the VmDeleted event go
                // into a single deletion call.
                _cResourceTransaction.DeleteCResource(machine.CustomerResourceId, machine.VirtualizationServer.Servers.FirstOrDefault().ServerAddress, userId,
                    machineWithMapping.VirtualMachineDisplayName, virtualMachineNameToDelete, executionMedium,
                    machineWithMapping.VirtualizationServer.ProvisioningEndpointId, (int)HelperConstants.EventsNamesMachine.VmDeleted, CApiUserId);

                return OkResponse();
            }

            // Reached only when the mapped machine view is null after the rights check passed.
            return NotFoundResponse(HelperConstants.ResponseKeys.RecordNotFound);
        }

        /// <summary>
        /// Counts the virtual-machine resources visible to the caller after rights, state,
        /// ownership and search filtering; the response holds only TotalCount, or, when ResourceId
        /// is given, a VmModel carrying just that id.
        /// </summary>
        [HttpGet]
        [ValidateModel]
        [Route("")]
        public HttpResponseMessage ListVirtualMachines([FromUri] VirtualMachineSearchDto searchDto)
        {
            // Without token data the owner defaults to the FendeZa API user constant; with a token
            // the token's API user is the owner.
            int ownerId = (int)HelperConstants.CApiUsers.FendeZa;
            if (UserTokenData != null)
                ownerId = UserTokenData.CApiUser.Id;


            var cResources = _cResourceTransaction.GetCResourceList((int)CloudResourceTypes.VirtualMachineResource, CApiUserId, ownerId);

            // Resources without rights and resources whose State is exactly "Deleted" are dropped
            // before any branch reads the list; the comparison is case-sensitive.
            cResources.RemoveAll(x => !CheckResourceRights(x));
            cResources = cResources.Where(x => x.State != "Deleted").ToList();


            // A ResourceId of null or 0 means no single resource was asked for; otherwise the last
            // access date of a visible match is updated before the ownership filtering below.
            if (searchDto.ResourceId != null && searchDto.ResourceId != 0)
            {
                var selecetdResource = cResources.FirstOrDefault(x => x.Id == searchDto.ResourceId);
                if (selecetdResource != null)
                    _cResourceTransaction.UpdateLastAccessDate(selecetdResource.Id);

                // For non-admin token users, ids of resources owned by other API users are
                // collected, links derived from them are removed in storage through
                // RemoveVMFromCResourceList, and those resources plus the ids from
                // VMListAgainstCResource are dropped from the list. IsAdmin null counts as false.
                if (!(searchDto.IsAdmin ?? false) && UserTokenData != null)
                {
                    List<int> cResourceIdToRemove = cResources.Where(x => x.CApiUserId != CApiUserId).Select(y => y.Id).ToList();
                    List<int> vmIdToRemove = _cResourceTransaction.VMFromCResourceList(CApiUserId, cResourceIdToRemove);

                    var getAssignCustomerCetailResources = _cResourceTransaction.GetCResourceList((int)CloudResourceTypes.VirtualMachineResource,
                        CApiUserId);

                    var cResourceIdUserRights = getAssignCustomerCetailResources.Select(x => x.Id).ToList();

                    vmIdToRemove.RemoveAll(x => cResourceIdUserRights.Contains(x));

                    _cResourceTransaction.RemoveVMFromCResourceList(vmIdToRemove);


                    List<int> cResourceVmUserIdToRemove = _cResourceTransaction.VMListAgainstCResource((int)searchDto.ResourceId,
                        CApiUserId);

                    cResourceIdToRemove.AddRange(cResourceVmUserIdToRemove);

                    cResources.RemoveAll(x => cResourceIdToRemove.Contains(x.Id));
                }




                // If filtering removed the requested resource the answer is RecordNotFound, even
                // though the resource was in the first list.
                var mappedObject = cResources.FirstOrDefault(x => x.Id == searchDto.ResourceId);


                if (mappedObject == null)
                {
                    return BadRequestResponse(HelperConstants.ResponseKeys.RecordNotFound);
                }

                VmModel model = new VmModel();
                model.ResourceId = mappedObject.Id;
                return SuccessResponse(model);
            }

            // When any remaining resource belongs to the FendeZa API user and a token is present,
            // resources whose first machine also appears among the caller's own lock-checked,
            // non-deleted resources are removed. FirstOrDefault().VirtualMachineId needs every
            // resource involved to have at least one machine link.
            if (cResources.Select(x => x.CApiUserId).Contains(FendeZaApiUserId) && UserTokenData != null)
            {
                var getAssignCustomerCetailResources = _cResourceTransaction.GetCResourceList((int)CloudResourceTypes.VirtualMachineResource,
                    CApiUserId);
                getAssignCustomerCetailResources.RemoveAll(x => !CheckResourceFendezaLockStateRights(x));
                getAssignCustomerCetailResources = getAssignCustomerCetailResources.Where(x => x.State != "Deleted").ToList();
                cResources.RemoveAll(x =>
                    getAssignCustomerCetailResources.Select(y => y.CustomerResourceVms.FirstOrDefault().VirtualMachineId)
                        .Contains(
                            x.CustomerResourceVms.FirstOrDefault().VirtualMachineId));


            }

            List<CommonResource> mappedObjectList = cResources;
            bool allowSearch = searchDto.SearchAll ?? false;
            // With SearchAll unset and no term the list is only sorted. Otherwise the lowercased
            // term is matched against name, state, and "deleted" or "active" derived from
            // IsDeleted, where null never matches. Example: term "act" matches a resource with
            // IsDeleted false. SearchAll true with no term becomes an empty string, which Contains
            // treats as matching every resource.
            if (!allowSearch && string.IsNullOrEmpty(searchDto.SearchTerm))
            {
                mappedObjectList = mappedObjectList.OrderBy(x => x.CustomerResourceName).ThenBy(m => m.CApiUserId).ToList();
            }
            else
            {
                var search = (searchDto.SearchTerm ?? string.Empty).ToLower();
                mappedObjectList = mappedObjectList.Where(
                    x =>
                        x.CustomerResourceName.ToLower().Contains(search) ||
                        x.State.ToLower().Contains(search) || (x.IsDeleted != null ? ((bool)x.IsDeleted ? ("Deleted") : ("Active")).ToLower().Contains(search) : false))
                    .OrderBy(x => x.CustomerResourceName).ThenBy(m => m.CApiUserId)
                    .ToList();
            }


            // Only the count leaves the method, so the ordering above does not change the
            // response.
            return SuccessResponse(new
            {
                TotalCount = mappedObjectList.Count,
            });
        }



        /// <summary>
        /// Returns a machine's IP addresses. Machines without a public IP are refused first.
        /// Non-upstream zones read the database list; upstream zones call the external
        /// AssignVmIpAddresses endpoint when no IP request is pending, or else report the stored
        /// result of the last request as a poll state.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/ip-addresses")]
        [HttpGet]
        public HttpResponseMessage GetVirtualMachineIpAddresses(int virtualMachineId)
        {
            var getVmHasPublicIp = _clusterConfigurationTransaction.GetVmHasPublicIp(virtualMachineId);
            if (!getVmHasPublicIp)
            {
                return NotAcceptableResponse(HelperConstants.ResponseKeys.NoPublicIpFound);
            }
            int conditionalApiUserId = CApiUserId;

            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }

            // Computed before the zone branch but used only on the upstream path, where true means
            // no VmIpAddressRequestEvent is outstanding right now.
            var getQueuedOperationIds =
            _queuedOperationTransaction.IsM3tIdleForVirtualMachine(virtualMachineId, (int)HelperConstants.EventsNamesMachine.VmIpAddressRequestEvent,
                DateTime.UtcNow);

            // Upstream is resolved from the machine id here, where several other endpoints pass
            // the machine's VirtualServerId.
            bool isUpstreamZone = _virtualizationServerTransaction.IsUpStramZoneByVM(virtualMachineId);

            if (!isUpstreamZone)
            {
                List<VmIpAddressDto> ipAddressesForDisplay =
               _cResourceTransaction.GetVirtualMachineIpAddresses(virtualMachineId,
                   conditionalApiUserId);
                return SuccessResponse(ipAddressesForDisplay);
            }
            else
            {
                if (getQueuedOperationIds)
                {
                    #region Machine ip external api request

                    // The external call goes through a SamplesController instance created here
                    // instead of through the queue, so the request waits for the endpoint's
                    // answer.
                    var api = new SamplesController();
                    var machine =
                        _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);


                    var bodyToMq = new AddVmDto();
                    var providerModel =
                        _providerTransaction.GetProvisioningEndpoint(machine.VirtualizationServer.ProvisioningEndpointId);

                    // One allocation is requested; provider credentials and the machine's CPU and
                    // RAM go into the body, which is serialized in camel case with null properties
                    // left out.
                    bodyToMq.GarvarenCountRequired = 1;



                    bodyToMq.ProvisioningEndpointId = machine.VirtualizationServer.ProvisioningEndpointId;
                    bodyToMq.ExecutionMedium = machine.VirtualizationServer.IsOnPremises
                        ? (int)ExecutionMedium.XenServer
                        : (int)ExecutionMedium.VCloud;

                    bodyToMq.ServerConnectionUserName = providerModel.UserName;
                    bodyToMq.ServerConnectionPassword = providerModel.Password;

                    bodyToMq.Processors = machine.VmCpu;
                    bodyToMq.ServerRam = machine.VmRam;

                    bodyToMq.VirtualMachineId = virtualMachineId;



                    var bodyLoadString = JsonHelper.SerializeCamelCaseWithIgnoreNull(bodyToMq);
                    // Connection details come from the machine's server holding the VIRTUALIZATION
                    // role; ProcessEndpoint posts the body to the Samples route key with them.
                    var getConfigTransaction = _virtualizationServerTransaction.GetMachineServerDetails(virtualMachineId, (int)HelperConstants.ServerRolesNames.VIRTUALIZATION);
                    var responseApi =
                       api.ProcessEndpoint(HelperConstants.MqRequestRouteKeys.Samples, EndPointClasses.VirtualMachines,
                                 EndPointMethods.AssignVmIpAddresses, ApiMethodTypes.Post, bodyLoadString, getConfigTransaction, null);


                    // A positive Total counts as success: the endpoint's values and the database
                    // view are returned together with state ReloadPage.
                    if (responseApi.Total > 0)
                    {

                        var dbInstanceIpAddresses = _cResourceTransaction.GetVirtualMachineIpAddressesV2(virtualMachineId,
                conditionalApiUserId);

                        List<ProvisioningDto> serverIp = responseApi.Values;
                        dynamic result = new
                        {
                            ApiGarvaren = serverIp,
                            DbGarvaren = dbInstanceIpAddresses,
                            state = "ReloadPage"
                        };
                        return SuccessResponse(result);
                    }

                    // On failure, error text may be emailed with the body length, the client watch
                    // job tied to the response is aborted, and an ExternalApiException error
                    // response is returned.
                    int errorCode;
                    Message errorMessage;
                    string error;

                    if (!api.TryParseHttpResponseError(responseApi.HttpResponseMessage, out errorCode, out errorMessage))
                    {
                        error = errorMessage.Errors.Messages[0];
                        _emailHelperTransaction.SendUnExpectedExceptionEmail(error, null, (int)bodyLoadString.Length);
                    }

                    AbortFailedClientWatchJob(endPoint: responseApi);

                    return InternalServerErrorV2(HelperConstants.ResponseKeys.ExternalApiException);

                    #endregion
                }



                else
                {
                    // Polling branch while a request is pending: it reports the stored IP list and
                    // last-modified date, and rights are checked again before the state is chosen.
                    var dbInstanceIpAddresses = _cResourceTransaction.GetVirtualMachineIpAddressesV2(virtualMachineId,
                   conditionalApiUserId);
                    var lastModified = _cResourceTransaction.GetLastModifiedDate(virtualMachineId);

                    int conditionalApiUserIdValue = CApiUserId;
                    var ownerId = _cResourceTransaction.GetCResourceByIdvirtualMachine(virtualMachineId).CApiUserId;

                    bool hasPermissionsOnResources = CheckResourceUserRights(ownerId, CApiUserId, conditionalApiUserIdValue);
                    if (!hasPermissionsOnResources)
                    {
                        return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
                    }

                    var getMachineActionResult = _cResourceTransaction.GetMachineAction(virtualMachineId);
                    var getIsMachineActionRequestIdle = _queuedOperationTransaction.IsMachineActionRequestIdle(virtualMachineId,
                        (int)HelperConstants.EventsNamesMachine.VmIpAddressRequestEvent,
                                   DateTime.UtcNow);


                    dynamic result;
                    // A recorded machine action plus a non-null idle result gives ReloadPage when
                    // the status is Success and ReloadPage_ProvisionRequestFailed otherwise,
                    // together with the action's error string; if either is null the client is
                    // told WaitFor60Seconds.
                    if (getMachineActionResult != null && getIsMachineActionRequestIdle != null)
                    {
                        result = new
                        {
                            DbGarvaren = dbInstanceIpAddresses,
                            LastModifiedDate = lastModified.Date,
                            state = getMachineActionResult.Status == (int)MachineActionStatuses.Success ? "ReloadPage" : "ReloadPage_ProvisionRequestFailed",
                            errorMessage = getMachineActionResult.ErrorString,
                        };
                    }
                    else
                    {
                        result = new
                        {
                            DbGarvaren = dbInstanceIpAddresses,
                            LastModifiedDate = lastModified.Date,
                            state = "WaitFor60Seconds"
                        };
                    }
                    return SuccessResponse(result);
                }
            }

        }
        /// <summary>
        /// Removes an IP assignment. Non-upstream zones delete it locally, stamp the machine's
        /// last-modified setting and return the refreshed list; upstream zones call the external
        /// DeleteVmAssignedIpAddress endpoint when idle and otherwise answer with the same polling
        /// states as the IP listing.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/ip-addresses/{ipAddressId:int:min(1)}")]
        [HttpDelete]
        [Audit("VirtualMachines", "DeleteVmAssignedIpAddress", "virtualMachineId , ipAddressId", "")]
        public HttpResponseMessage DeleteVmAssignedIpAddress(int virtualMachineId, int ipAddressId)
        {
            int conditionalApiUserId = CApiUserId;

            var machine = _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);
            // The machine is loaded before the rights check because its VirtualServerId is needed
            // to resolve the zone.
            bool isUpstreamZone = _virtualizationServerTransaction.IsUpStramZone(machine.VirtualServerId);
            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }


            var getQueuedOperationIds =
            _queuedOperationTransaction.IsM3tIdleForVirtualMachine(virtualMachineId, (int)HelperConstants.EventsNamesMachine.VmIpAddressRequestEvent,
                DateTime.UtcNow);


            if (!isUpstreamZone)
            {
                // False means the assignment was not removed, and last-modified is left unchanged.
                bool isIpDeleted = _cResourceTransaction.DeleteIpAddressAssignment(ipAddressId, null);

                if (!isIpDeleted)
                {
                    return BadRequestResponse(HelperConstants.ResponseKeys.IpDeletionFailed);
                }
                _cResourceTransaction.SaveLastModifiedSettingForVm(virtualMachineId, GetCurrentUserId(), conditionalApiUserId);
                List<VmIpAddressDto> ipAddressesForDisplay =
                    _cResourceTransaction.GetVirtualMachineIpAddresses(virtualMachineId,
                        conditionalApiUserId);

                return SuccessResponse(ipAddressesForDisplay);
            }
            else
            {
                if (getQueuedOperationIds)
                {
                    #region Machine ip external api request

                    var api = new SamplesController();

                    // The body holds endpoint, medium, provider credentials, CPU, RAM and the
                    // machine id, serialized the same way as in the IP listing.
                    var bodyToMq = new AddVmDto();
                    var providerModel =
                        _providerTransaction.GetProvisioningEndpoint(machine.VirtualizationServer.ProvisioningEndpointId);



                    bodyToMq.ProvisioningEndpointId = machine.VirtualizationServer.ProvisioningEndpointId;
                    bodyToMq.ExecutionMedium = machine.VirtualizationServer.IsOnPremises
                        ? (int)ExecutionMedium.XenServer
                        : (int)ExecutionMedium.VCloud;

                    bodyToMq.ServerConnectionUserName = providerModel.UserName;
                    bodyToMq.ServerConnectionPassword = providerModel.Password;

                    bodyToMq.Processors = machine.VmCpu;
                    bodyToMq.ServerRam = machine.VmRam;

                    bodyToMq.VirtualMachineId = virtualMachineId;


                    var bodyLoadString = JsonHelper.SerializeCamelCaseWithIgnoreNull(bodyToMq);

                    var getConfigTransaction = _virtualizationServerTransaction.GetMachineServerDetails(virtualMachineId, (int)HelperConstants.ServerRolesNames.VIRTUALIZATION);
                var responseApi =
                 api.ProcessEndpoint(HelperConstants.MqRequestRouteKeys.Samples, EndPointClasses.VirtualMachines,
                           EndPointMethods.DeleteVmAssignedIpAddress, ApiMethodTypes.Post, bodyLoadString, getConfigTransaction, null);


                        // Success handling matches the IP listing: a Total above zero returns both
                        // lists with ReloadPage.
                        if (responseApi.Total > 0)
                        {
                            var dbInstanceIpAddresses = _cResourceTransaction.GetVirtualMachineIpAddressesV2(virtualMachineId,
                    conditionalApiUserId);

                            List<ProvisioningDto> serverIp = responseApi.Values;
                            dynamic result = new
                            {
                                ApiGarvaren = serverIp,
                                DbGarvaren = dbInstanceIpAddresses,
                                state = "ReloadPage"
                            };

                            return SuccessResponse(result);
                        }

                    // Failure handling matches the IP listing: optional error email, watch-job
                    // abort, then an ExternalApiException response.
                    int errorCode;
                    Message errorMessage;
                    string error;

                    if (!api.TryParseHttpResponseError(responseApi.HttpResponseMessage, out errorCode, out errorMessage))
                    {
                        error = errorMessage.Errors.Messages[0];
                        _emailHelperTransaction.SendUnExpectedExceptionEmail(error, null, (int)bodyLoadString.Length);
                    }

                    AbortFailedClientWatchJob(endPoint: responseApi);

                    return InternalServerErrorV2(HelperConstants.ResponseKeys.ExternalApiException);

                    #endregion
                }
                else
                {
                    // Pending-request branch: stored data with ReloadPage,
                    // ReloadPage_ProvisionRequestFailed or WaitFor60Seconds, chosen as in the IP
                    // listing.
                    var dbInstanceIpAddresses = _cResourceTransaction.GetVirtualMachineIpAddressesV2(virtualMachineId,
                    conditionalApiUserId);
                    var lastModified = _cResourceTransaction.GetLastModifiedDate(virtualMachineId);

                    int conditionalApiUserIdValue = CApiUserId;
                    var ownerId = _cResourceTransaction.GetCResourceByIdvirtualMachine(virtualMachineId).CApiUserId;

                    bool hasPermissionsOnResources = CheckResourceUserRights(ownerId, CApiUserId, conditionalApiUserIdValue);
                    if (!hasPermissionsOnResources)
                    {
                        return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
                    }

                    var getMachineActionResult = _cResourceTransaction.GetMachineAction(virtualMachineId);
                    var getIsMachineActionRequestIdle = _queuedOperationTransaction.IsMachineActionRequestIdle(virtualMachineId,
                        (int)HelperConstants.EventsNamesMachine.VmIpAddressRequestEvent,
                                   DateTime.UtcNow);


                    dynamic result;
                    if (getMachineActionResult != null && getIsMachineActionRequestIdle != null)
                    {
                        result = new
                        {
                            DbGarvaren = dbInstanceIpAddresses,
                            LastModifiedDate = lastModified.Date,
                            state = getMachineActionResult.Status == (int)MachineActionStatuses.Success ? "ReloadPage" : "ReloadPage_ProvisionRequestFailed",
                            errorMessage = getMachineActionResult.ErrorString,
                        };
                    }
                    else
                    {
                        result = new
                        {
                            DbGarvaren = dbInstanceIpAddresses,
                            LastModifiedDate = lastModified.Date,
                            state = "WaitFor60Seconds"
                        };
                    }
                    return SuccessResponse(result);
                }
            }
        }

        /// <summary>
        /// Lists a machine's snapshot relations after a rights check on its customer resource,
        /// wrapped in a ListContainer under List.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/snapshots")]
        [HttpGet]
        public HttpResponseMessage GetAllSnapShots(int virtualMachineId)
        {
            int conditionalApiUserId = CApiUserId;

            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }
            var snapShotList = _cResourceTransaction.GetSnapShotRelatedByVirtualMachineId(virtualMachineId);
            return SuccessResponse(new ListContainer<SnapShotMinimumDto>
            {
                List = snapShotList
            });


        }

        /// <summary>
        /// Records a snapshot relation and queues a VmModifyEvent whose body carries the snapshot's
        /// name and description. A positive active-task count for the machine refuses the request
        /// before any other lookup.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/snapshots")]
        [HttpPut]
        [ValidateModel]
        [Audit("VirtualMachines", "TakeSnapShot", "", "input.VirtualMachineName")]
        public HttpResponseMessage TakeSnapShot(int virtualMachineId, SnapShotDetailDto snapshot)
        {
            int activeTask = _queuedOperationTransaction.GetActiveTaskVm(virtualMachineId);

            if (activeTask > 0)
            {
                return BadRequestResponse("Task already in process");
            }
            // Read before the rights check so the flag can be placed into the message body later.
            var getInternalNetworkEnabled = _cResourceTransaction.CheckVmInternalNetworkEnabled(virtualMachineId);

            var addModel = new SnapShotModel();
            addModel.VirtualMachineName = snapshot.VirtualMachineName;
            addModel.VirtualMachineDescription = snapshot.VirtualMachineDescription;
            addModel.VirtualMachineId = virtualMachineId;
            int conditionalApiUserId = CApiUserId;
            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);

            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }

            // The relation is stored before the machine view is loaded; when that view is null the
            // method returns an empty success with the relation kept.
            _cResourceTransaction.AddVirtualMachineSnapShotRelation(addModel, GetCurrentUserId(), conditionalApiUserId);

            var mappedObject =
                _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);

            if (mappedObject != null)
            {
                var input = new AddVmDto();
                input.ProvisioningEndpointId = mappedObject.VirtualizationServer.ProvisioningEndpointId;
                input.ExecutionMedium = mappedObject.VirtualizationServer.IsOnPremises
                    ? (int)ExecutionMedium.XenServer
                    : (int)ExecutionMedium.VCloud;

                input.VirtualMachineId = virtualMachineId;
                // VmName and DisplayName both take the snapshot name in the standard body fields.
                input.VmName = input.DisplayName = addModel.VirtualMachineName;
                input.VmDescription = addModel.VirtualMachineDescription;
                input.InternalNetworkEnabled = getInternalNetworkEnabled;

                var bodyToMq = PrepareDataToPublishToMq(input);

                QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
                queuedOperations.BodyObject = bodyToMq;
                queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmModifyEvent;
                queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
                queuedOperations.VirtualMachineId = virtualMachineId;
                queuedOperations.ServerConnectionVirtualizationServerId = mappedObject.VirtualizationServer.Id;
                queuedOperations.UserId = GetCurrentUserId();
                _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);



                var result = _clusterConfigurationTransaction.GetVmHasPendingTask(virtualMachineId);

                return SuccessResponse(result);
            }

            return SuccessResponse();


        }


        /// <summary>
        /// Queues a VmRestoreSnapShotEvent after a rights check, with a body of only endpoint,
        /// medium and machine id; the pending-task summary is returned whether or not the machine
        /// view was found.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/snapshots/{snapShotId}")]
        [HttpPut]
        [Audit("VirtualMachines", "ApplySnapShot", "", "input.VirtualMachineName")]
        [ValidateModel]
        public HttpResponseMessage ApplySnapShot(int virtualMachineId, SnapShotDetailDto snapshot)
        {
            int conditionalApiUserId = CApiUserId;

            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }
            var mappedObject =
                _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);

            if (mappedObject != null)
            {

                var input = new AddVmDto();
                input.ProvisioningEndpointId = mappedObject.VirtualizationServer.ProvisioningEndpointId;
                input.ExecutionMedium = mappedObject.VirtualizationServer.IsOnPremises
                    ? (int)ExecutionMedium.XenServer
                    : (int)ExecutionMedium.VCloud;

                input.VirtualMachineId = virtualMachineId;

                var bodyToMq = PrepareDataToPublishToMq(input);

                QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
                queuedOperations.BodyObject = bodyToMq;
                queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmRestoreSnapShotEvent;
                queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
                queuedOperations.VirtualMachineId = virtualMachineId;
                queuedOperations.ServerConnectionVirtualizationServerId = mappedObject.VirtualizationServer.Id;
                queuedOperations.UserId = GetCurrentUserId();
                _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);
            }


            var result = _clusterConfigurationTransaction.GetVmHasPendingTask(virtualMachineId);

            return SuccessResponse(result);

        }

        /// <summary>
        /// Returns the machine id, name and description stored on one snapshot; the route has no
        /// machine segment, so the snapshot id alone selects it.
        /// </summary>
        [Route("snapshots/{snapShotId:int:min(1)}")]
        [HttpGet]
        [ValidateModel]
        [Audit("VirtualMachines", "ApplySnapShot", "", "input.VirtualMachineName")]
        public HttpResponseMessage GetSnapShotDetail(int snapShotId)
        {
            var mappedObject =
                _clusterConfigurationTransaction.GetSnapShotById(snapShotId);

            return SuccessResponse(new SnapShotDetailDto
            {
                VirtualMachineId = mappedObject.VirtualMachineId,
                VirtualMachineName = mappedObject.VirtualMachineName,
                VirtualMachineDescription = mappedObject.VirtualMachineDescription
            });

        }

        /// <summary>
        /// Deletes one snapshot after a rights check; a snapshot that is missing or belongs to
        /// another machine gives RecordNotFound. It is mapped to its DTO before removal so the
        /// response can still describe what was deleted.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/snapshots/{snapshotId:int:min(1)}")]
        [HttpDelete]
        [Audit("VirtualMachines", "DeleteVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage DeleteSnapShot(int virtualMachineId, int snapshotId)
        {
            int conditionalApiUserId = CApiUserId;

            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }
            SetMappingConfigurations("snapShotDetailDto", "ApiDetails");
            var getSnapshotById = _clusterConfigurationTransaction.GetSnapShotById(snapshotId);
            if (getSnapshotById == null || getSnapshotById.VirtualMachineId != virtualMachineId)
            {
                return NotFoundResponse(HelperConstants.ResponseKeys.RecordNotFound);
            }
            var mapperObject = Mapper.Map<SnapShotDetailDto>(getSnapshotById);
            _cResourceTransaction.RemoveSnapShot(snapshotId);

            return SuccessResponse(mapperObject);


        }

        /// <summary>
        /// Assigns IP addresses to a machine. The server view from GetServerRelatedByVirtualMachine
        /// drives the non-upstream handling; upstream zones use the same idle-gated external call
        /// and polling states as the IP listing.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/ip-addresses")]
        [HttpPut]
        [ValidateModel]
        [Audit("VirtualMachines", "AssignVmIpAddresses", "virtualMachineId", "")]
        public HttpResponseMessage AssignVmIpAddresses(int virtualMachineId, AssignVmIpAddressesDto assignVmIpAddressesDto)
        {
            var mappedObject =
                _clusterConfigurationTransaction.GetServerRelatedByVirtualMachine(virtualMachineId, true);

            int conditionalApiUserId = CApiUserId;

            var machine = _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);
            bool isUpstreamZone = _virtualizationServerTransaction.IsUpStramZone(machine.VirtualServerId);
            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }


            var getQueuedOperationIds =
            _queuedOperationTransaction.IsM3tIdleForVirtualMachine(virtualMachineId, (int)HelperConstants.EventsNamesMachine.VmIpAddressRequestEvent,
                DateTime.UtcNow);

            if (!isUpstreamZone)
            {
                // Off-premises servers in a non-upstream zone store the requested addresses
                // through AssignVmIpAddressesOld; on-premises servers write nothing and only get
                // the current list back.
                if (!mappedObject.IsOnPremises)
                {
                    _cResourceTransaction.AssignVmIpAddressesOld(virtualMachineId, assignVmIpAddressesDto.IpAddress,
                        mappedObject.ProvisioningEndpointId, conditionalApiUserId);
                }


                List<VmIpAddressDto> ipAddressesForDisplay =
                    _cResourceTransaction.GetVirtualMachineIpAddresses(virtualMachineId,
                        conditionalApiUserId);
                return SuccessResponse(ipAddressesForDisplay);
            }
            else
            {
                if (getQueuedOperationIds)
                {
                    #region Machine ip external api request

                    var api = new SamplesController();
                    // The machine is read again before the external body is built, replacing the
                    // view loaded for the zone check.
                    machine =
                        _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);


                    var bodyToMq = new AddVmDto();
                    var providerModel =
                        _providerTransaction.GetProvisioningEndpoint(machine.VirtualizationServer.ProvisioningEndpointId);






                    bodyToMq.ProvisioningEndpointId = machine.VirtualizationServer.ProvisioningEndpointId;
                    bodyToMq.ExecutionMedium = machine.VirtualizationServer.IsOnPremises
                        ? (int)ExecutionMedium.XenServer
                        : (int)ExecutionMedium.VCloud;

                    bodyToMq.ServerConnectionUserName = providerModel.UserName;
                    bodyToMq.ServerConnectionPassword = providerModel.Password;

                    bodyToMq.Processors = machine.VmCpu;
                    bodyToMq.ServerRam = machine.VmRam;

                    bodyToMq.VirtualMachineId = virtualMachineId;


                    var bodyLoadString = JsonHelper.SerializeCamelCaseWithIgnoreNull(bodyToMq);

                    var getConfigTransaction = _virtualizationServerTransaction.GetMachineServerDetails(virtualMachineId, (int)HelperConstants.ServerRolesNames.VIRTUALIZATION);
                    var responseApi =
                      api.ProcessEndpoint(HelperConstants.MqRequestRouteKeys.Samples, EndPointClasses.VirtualMachines,
                                EndPointMethods.AssignVmIpAddresses, ApiMethodTypes.Post, bodyLoadString, getConfigTransaction, null);
                    if (responseApi.Total > 0)
                    {
                        var dbInstanceIpAddresses = _cResourceTransaction.GetVirtualMachineIpAddressesV2(virtualMachineId,
                conditionalApiUserId);

                        List<ProvisioningDto> serverIp = responseApi.Values;
                        dynamic result = new
                        {
                            ApiGarvaren = serverIp,
                            DbGarvaren = dbInstanceIpAddresses,
                            state = "ReloadPage"
                        };
                        return SuccessResponse(result);
                    }


                    int errorCode;
                    Message errorMessage;
                    string error;

                    if (!api.TryParseHttpResponseError(responseApi.HttpResponseMessage, out errorCode, out errorMessage))
                    {
                        error = errorMessage.Errors.Messages[0];
                        _emailHelperTransaction.SendUnExpectedExceptionEmail(error, null, (int)bodyLoadString.Length);
                    }

                    AbortFailedClientWatchJob(endPoint: responseApi);

                    return InternalServerErrorV2(HelperConstants.ResponseKeys.ExternalApiException);

                    #endregion
                }

                else
                {
                    var dbInstanceIpAddresses = _cResourceTransaction.GetVirtualMachineIpAddressesV2(virtualMachineId,
                   conditionalApiUserId);
                    var lastModified = _cResourceTransaction.GetLastModifiedDate(virtualMachineId);

                    int conditionalApiUserIdValue = CApiUserId;
                    var ownerId = _cResourceTransaction.GetCResourceByIdvirtualMachine(virtualMachineId).CApiUserId;

                    bool hasPermissionsOnResources = CheckResourceUserRights(ownerId, CApiUserId, conditionalApiUserIdValue);
                    if (!hasPermissionsOnResources)
                    {
                        return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
                    }

                    var getMachineActionResult = _cResourceTransaction.GetMachineAction(virtualMachineId);
                    var getIsMachineActionRequestIdle = _queuedOperationTransaction.IsMachineActionRequestIdle(virtualMachineId,
                        (int)HelperConstants.EventsNamesMachine.VmIpAddressRequestEvent,
                                   DateTime.UtcNow);


                    dynamic result;
                    if (getMachineActionResult != null && getIsMachineActionRequestIdle != null)
                    {
                        result = new
                        {
                            DbGarvaren = dbInstanceIpAddresses,
                            LastModifiedDate = lastModified.Date,
                            state = getMachineActionResult.Status == (int)MachineActionStatuses.Success ? "ReloadPage" : "ReloadPage_ProvisionRequestFailed",
                            errorMessage = getMachineActionResult.ErrorString,
                        };
                    }
                    else
                    {
                        result = new
                        {
                            DbGarvaren = dbInstanceIpAddresses,
                            LastModifiedDate = lastModified.Date,
                            state = "WaitFor60Seconds"
                        };
                    }
                    return SuccessResponse(result);
                }

            }


        }

        /// <summary>
        /// Hands the change to ChangeVmInternalPassword with the caller's API user id and answers
        /// 204 once that call returns.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/password")]
        [Audit("VirtualMachines", "ChangePassword", "virtualMachineId", "")]
        [HttpPut]
        public HttpResponseMessage ChangePassword(int virtualMachineId, ChangeVmPasswordDto changeVmPassword)
        {
            int conditionalApiUserId = CApiUserId;
            ChangeVmInternalPassword(virtualMachineId, changeVmPassword.Password, conditionalApiUserId);

            return NoContentResponse();
        }



        /// <summary>
        /// Queues a VmStartEvent when the machine has no latest operation task and the caller has
        /// rights. For media other than VCloud the local status becomes WarmingUp at once, and the
        /// response carries the last-modified date with state NewAdded.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/start")]
        [HttpPut]
        [Audit("VirtualMachines", "StartVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage StartVirtualMachine(int virtualMachineId)
        {

            // The machine view is loaded before the task and rights checks; the five power actions
            // in this class share this order.
            var mappedObject =
                _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);
            #region Check active task

            // Any latest operation task, whatever its type, blocks the action with 'Machine in
            // progress'.
            OperationTask activeOperationTask = _queuedOperationTransaction.CheckLatestOperationTaskByVmId(virtualMachineId);
            if (activeOperationTask != null)
                return BadRequestResponse("Machine in progress");

            #endregion
            int conditionalApiUserId = CApiUserId;
            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }

            if (mappedObject != null)
            {
                var input = new AddVmDto();



                input.ProvisioningEndpointId = mappedObject.VirtualizationServer.ProvisioningEndpointId;
                input.VirtualMachineId = virtualMachineId;
                input.ExecutionMedium = mappedObject.VirtualizationServer.IsOnPremises
                    ? (int)ExecutionMedium.XenServer
                    : (int)ExecutionMedium.VCloud;
                var bodyToMq = PrepareDataToPublishToMq(input);

                QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
                queuedOperations.BodyObject = bodyToMq;
                queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmStartEvent;
                queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
                queuedOperations.VirtualMachineId = virtualMachineId;
                queuedOperations.ServerConnectionVirtualizationServerId = mappedObject.VirtualizationServer.Id;
                queuedOperations.UserId = GetCurrentUserId();
                _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);


            }
            // This status update sits after the null-checked queueing block rather than inside it;
            // VCloud machines keep their stored status here.
            if (mappedObject.VirtualizationServer.ExecutionMedium != (int)ExecutionMedium.VCloud)
            {
                _cResourceTransaction.SaveStatusSettingForVm(virtualMachineId, (int)MachineStatus.WarmingUp, CApiUserId, conditionalApiUserId);
            }
            var getLastModifiedDate = _cResourceTransaction.GetLastModifiedDate(virtualMachineId);

            dynamic result = new
            {
                LastModifiedDate = getLastModifiedDate.Date,
                state = "NewAdded"
            };

            return SuccessResponse(result);

        }

        /// <summary>
        /// Queues a VmPauseEvent under the same task and rights gates as start; non-VCloud machines
        /// are marked Off right away, and a null machine view gives RecordNotFound after the
        /// checks.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/pause")]
        [HttpPut]
        [Audit("VirtualMachines", "PauseVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage PauseVirtualMachine(int virtualMachineId)
        {
            var mappedObject =
                _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);

            #region Check active task
            OperationTask activeOperationTask = _queuedOperationTransaction.CheckLatestOperationTaskByVmId(virtualMachineId);
            if (activeOperationTask != null)
                return BadRequestResponse("Machine in progress");
            #endregion

            int conditionalApiUserId = CApiUserId;
            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);

            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }

            if (mappedObject != null)
            {
                var input = new AddVmDto();

                input.ProvisioningEndpointId = mappedObject.VirtualizationServer.ProvisioningEndpointId;
                input.VirtualMachineId = virtualMachineId;
                input.ExecutionMedium = mappedObject.VirtualizationServer.IsOnPremises
                    ? (int)ExecutionMedium.XenServer
                    : (int)ExecutionMedium.VCloud;

                var bodyToMq = PrepareDataToPublishToMq(input);

                QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
                queuedOperations.BodyObject = bodyToMq;
                queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmPauseEvent;
                queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
                queuedOperations.VirtualMachineId = virtualMachineId;
                queuedOperations.ServerConnectionVirtualizationServerId = mappedObject.VirtualizationServer.Id;
                queuedOperations.UserId = GetCurrentUserId();
                _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);

                if (mappedObject.VirtualizationServer.ExecutionMedium != (int)ExecutionMedium.VCloud)
                {
                    _cResourceTransaction.SaveStatusSettingForVm(virtualMachineId, (int)MachineStatus.Off, CApiUserId, conditionalApiUserId);
                }
                var getLastModifiedDate = _cResourceTransaction.GetLastModifiedDate(virtualMachineId);

                dynamic result = new
                {
                    LastModifiedDate = getLastModifiedDate.Date,
                    state = "NewAdded"
                };

                return SuccessResponse(result);
            }

            return NotFoundResponse(HelperConstants.ResponseKeys.RecordNotFound);
        }


        /// <summary>
        /// Queues a VmResumeEvent and, for media other than VCloud, marks the machine Good; its
        /// audit entry uses the PauseVirtualMachine action name.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/resume")]
        [HttpPut]
        [Audit("VirtualMachines", "PauseVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage ResumeVirtualMachine(int virtualMachineId)
        {
            var mappedObject =
                _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);

            #region Check active task

            OperationTask activeOperationTask = _queuedOperationTransaction.CheckLatestOperationTaskByVmId(virtualMachineId);
            if (activeOperationTask != null)
                return BadRequestResponse("Machine in progress");

            #endregion

            int conditionalApiUserId = CApiUserId;
            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }

            if (mappedObject != null)
            {
                var input = new AddVmDto();

                input.ProvisioningEndpointId = mappedObject.VirtualizationServer.ProvisioningEndpointId;
                input.VirtualMachineId = virtualMachineId;
                input.ExecutionMedium = mappedObject.VirtualizationServer.IsOnPremises
                    ? (int)ExecutionMedium.XenServer
                    : (int)ExecutionMedium.VCloud;

                var bodyToMq = PrepareDataToPublishToMq(input);

                QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
                queuedOperations.BodyObject = bodyToMq;
                queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmResumeEvent;
                queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
                queuedOperations.VirtualMachineId = virtualMachineId;
                queuedOperations.ServerConnectionVirtualizationServerId = mappedObject.VirtualizationServer.Id;
                queuedOperations.UserId = GetCurrentUserId();
                _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);
                if (mappedObject.VirtualizationServer.ExecutionMedium != (int)ExecutionMedium.VCloud)
                {
                    _cResourceTransaction.SaveStatusSettingForVm(virtualMachineId, (int)MachineStatus.Good, CApiUserId, conditionalApiUserId);
                }
                var getLastModifiedDate = _cResourceTransaction.GetLastModifiedDate(virtualMachineId);


                dynamic result = new
                {
                    LastModifiedDate = getLastModifiedDate.Date,
                    state = "NewAdded"
                };

                return SuccessResponse(result);
            }

            return NotFoundResponse(HelperConstants.ResponseKeys.RecordNotFound);
        }

        /// <summary>
        /// Queues a VmRebootEvent; non-VCloud machines are set to WarmingUp, the same status start
        /// uses.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/reboot")]
        [HttpPut]
        [Audit("VirtualMachines", "RebootVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage RebootVirtualMachine(int virtualMachineId)
        {
            var mappedObject =
                _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);
            #region Check active task
            OperationTask activeOperationTask = _queuedOperationTransaction.CheckLatestOperationTaskByVmId(virtualMachineId);
            if (activeOperationTask != null)
                return BadRequestResponse("Machine in progress");

            #endregion
            int conditionalApiUserId = CApiUserId;
            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }

            if (mappedObject != null)
            {
                var input = new AddVmDto();
                input.ProvisioningEndpointId = mappedObject.VirtualizationServer.ProvisioningEndpointId;
                input.VirtualMachineId = virtualMachineId;
                input.ExecutionMedium = mappedObject.VirtualizationServer.IsOnPremises
                    ? (int)ExecutionMedium.XenServer
                    : (int)ExecutionMedium.VCloud;

                var bodyToMq = PrepareDataToPublishToMq(input);
                QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
                queuedOperations.BodyObject = bodyToMq;
                queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmRebootEvent;
                queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
                queuedOperations.VirtualMachineId = virtualMachineId;
                queuedOperations.ServerConnectionVirtualizationServerId = mappedObject.VirtualizationServer.Id;
                queuedOperations.UserId = GetCurrentUserId();
                _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);

                if (mappedObject.VirtualizationServer.ExecutionMedium != (int)ExecutionMedium.VCloud)
                {
                    _cResourceTransaction.SaveStatusSettingForVm(virtualMachineId, (int)MachineStatus.WarmingUp, CApiUserId, conditionalApiUserId);
                }

                var getLastModifiedDate = _cResourceTransaction.GetLastModifiedDate(virtualMachineId);

                dynamic result = new
                {
                    LastModifiedDate = getLastModifiedDate.Date,
                    state = "NewAdded"
                };

                return SuccessResponse(result);
            }

            return NotFoundResponse(HelperConstants.ResponseKeys.RecordNotFound);
        }

        /// <summary>
        /// Queues a VmShutdownEvent; non-VCloud machines are marked Off, as pause does.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/shutdown")]
        [HttpPut]
        [Audit("VirtualMachines", "ShutdownVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage ShutdownVirtualMachine(int virtualMachineId)
        {

            var mappedObject =
                _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);

            #region Check active task

            OperationTask activeOperationTask = _queuedOperationTransaction.CheckLatestOperationTaskByVmId(virtualMachineId);
            if (activeOperationTask != null)
                return BadRequestResponse("Machine in progress");

            #endregion
            int conditionalApiUserId = CApiUserId;
            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }

            if (mappedObject != null)
            {
                var input = new AddVmDto();

                input.ProvisioningEndpointId = mappedObject.VirtualizationServer.ProvisioningEndpointId;
                input.VirtualMachineId = virtualMachineId;
                input.ExecutionMedium = mappedObject.VirtualizationServer.IsOnPremises
                    ? (int)ExecutionMedium.XenServer
                    : (int)ExecutionMedium.VCloud;

                var bodyToMq = PrepareDataToPublishToMq(input);

                QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
                queuedOperations.BodyObject = bodyToMq;
                queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmShutdownEvent;
                queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
                queuedOperations.VirtualMachineId = virtualMachineId;
                queuedOperations.ServerConnectionVirtualizationServerId = mappedObject.VirtualizationServer.Id;
                queuedOperations.UserId = GetCurrentUserId();
                _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);

                if (mappedObject.VirtualizationServer.ExecutionMedium != (int)ExecutionMedium.VCloud)
                {
                    _cResourceTransaction.SaveStatusSettingForVm(virtualMachineId, (int)MachineStatus.Off, CApiUserId, conditionalApiUserId);
                }


                var getLastModifiedDate = _cResourceTransaction.GetLastModifiedDate(virtualMachineId);



                dynamic result = new
                {
                    LastModifiedDate = getLastModifiedDate.Date,
                    state = "NewAdded"
                };

                return SuccessResponse(result);
            }

            return NotFoundResponse(HelperConstants.ResponseKeys.RecordNotFound);

        }

        /// <summary>
        /// Registers an existing machine, identified by GUID, on a virtualization server without
        /// queuing any provisioning. The machine row is created first and the rights and IP checks
        /// run afterwards; each failed check calls DeleteVirtualMachine on the new id before
        /// returning its error.
        /// </summary>
        [Route("importvm")]
        [ValidateModel]
        [Audit("VirtualMachines", "ImportVirtualMachine", "", "input.DisplayName")]
        [HttpPost]
        public HttpResponseMessage ImportVirtualMachine(ImportVmDto input)
        {
            int conditionalApiUserId = CApiUserId;

            // A GUID that was already imported gives MachineAlreadyExist before the server is
            // loaded.
            if (CheckImportMachineExists(input.VirtualMachineGuid))
            {
                return PreConditionFailedResponse(HelperConstants.ResponseKeys.MachineAlreadyExist);
            }

            var virtualServer = _virtualizationServerTransaction.GetServerByIdForProvisioning(input.VirtualizationServerId);
            bool machineNameExists = virtualServer.VmNameExist(input.DisplayName);
            if (machineNameExists)
            {
                return
                ExistsResponse(
                  HelperConstants.ResponseKeys.OnPremVCloudMachineExists);
            }
            dynamic provisionValue = null;
            var user = _userTransaction.GetUserById(conditionalApiUserId);
            // Only callers whose provider type passes this check get the template name and OS
            // config from the chosen template; others keep the request's VmTemplateName and a null
            // Configuration.
            if (HelperConstants.ProcessAuditType.IsFendeZaOrSoftlayerType(user.CApi.ProviderTypeId))
            {
                var osTempalte = _osTemplatesTransaction.GetByIdLightWeight(input.ServerOsTemplateId);
                input.VmTemplateName = osTempalte.OperatingSystemTemplate.TemplateName;
                var operatingSystemConfig =
                _serversTransaction.GetVmOsConfigForProvisioning(input.ServerOsTemplateId);
                if (!string.IsNullOrEmpty(operatingSystemConfig))
                 provisionValue  = JsonHelper.Deserialize(operatingSystemConfig);
            }

            // OsValues are generated from the request's Ver and Kernel values rather than from an
            // OS template record.
            var osId = GenerateOperatingSystemLight(input.Ver, input.Kernel);

            // Disk count is the length of VmHardisk, so that list must be non-null; IsOnPremise is
            // fixed to true and ImportSource to UserType.NewMachine.
            var response = _virtualizationServerTransaction.AddVirtualMachine(
                new VmModel
                {
                    VirtualNetToVLAN = AssignVlans(input.Vlans),
                    DiskAttached = input.VmHardisk.Count,
                    CustomerResourceId = input.CustomerResourceId,
                    VirtualServerId = input.VirtualizationServerId,
                    VirtualMachineGuid = input.VirtualMachineGuid,
                    IsOnPremise = true,
                    UserId = GetCurrentUserId(),
                    VmName = input.DisplayName,
                    OsComputerName = input.OsComputerName,
                    OsTemplateName = input.OsTemplateName,
                    OsName = input.OsName,
                    VmCPU = input.Cpu,
                    VmRam = input.Ram,
                    DiskAttachedSize = input.Storage,
                    ServerOsTemplateId = input.ServerOsTemplateId,
                    CloudUsername = "Admin",
                    CloudUserPassword = "Admin",
                    ImportSource = (int)UserType.NewMachine,
                    VmTemplateName = input.VmTemplateName,
                    OsValues = osId,
                    Configuration = provisionValue
                }, conditionalApiUserId);

            // The pending-task summary is fetched and stamped with the GUID before validation, and
            // is returned only if every check below passes.
            var result = _clusterConfigurationTransaction.GetVmHasPendingTask(response);
            result.VirtualMachineGuid = input.VirtualMachineGuid;



            #region Check IP & Subscription Validation

            var machineDetails = _cResourceTransaction.GetVirtualMachineDetail(response);
            // Rights are judged on the resource the new machine was attached to, against that
            // resource's owner; failing them removes the row just created.
            var ownerId = _cResourceTransaction.GetCResourceByIdwithoutobject(machineDetails.CustomerResourceId).CApiUserId; //verifying that rights are are checked for fendeza users
            bool hasPermissionsOnVm = CheckResourceUserRights(machineDetails.CustomerResourceId, ownerId, conditionalApiUserId);
            if (!hasPermissionsOnVm)
            {
                _virtualizationServerTransaction.DeleteVirtualMachine(response, 1);
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }

            var getIpSubscription = _cResourceTransaction.GetIpSubscription(conditionalApiUserId);
            // A missing IP subscription is handled the same as a reached quota.
            if (getIpSubscription == null || getIpSubscription.IsQuotaReached)
            {
                _virtualizationServerTransaction.DeleteVirtualMachine(response, 1);
                return NotAcceptableResponse(HelperConstants.ResponseKeys.QuotaLimitReach);
            }
            // Both branches apply the same two checks whether or not an IP count exists. The first
            // fails when CurrentAvailableLimit minus (disk count + Storage) is negative; the
            // second also subtracts pending VmIpAddressRequestEvent allocations. Example: limit 10
            // with 2 disks and Storage 5 leaves 3 and passes, but 4 pending requests give 10 - (4
            // + 7) = -1 and the row is deleted.
            var getVmIpCount = _cResourceTransaction.GetVmIpCount(response, false);

            if (getVmIpCount == null)
            {
                if (getIpSubscription != null && (getIpSubscription.CurrentAvailableLimit - (input.VmHardisk.Count + input.Storage)) < 0)
                {
                    _virtualizationServerTransaction.DeleteVirtualMachine(response, 1);
                   return  PreConditionFailedResponse(
                     string.Format(HelperConstants.ResponseKeys.ExceedingIpQuotaLimit,
                     getIpSubscription.CurrentAvailableLimit));
                }

                var getVmIpAddressRequestEventCount = _queuedOperationTransaction.GetVmIpAllocationCount(response,
                    (int)HelperConstants.EventsNamesMachine.VmIpAddressRequestEvent);


                if (getIpSubscription != null &&
                    (getIpSubscription.CurrentAvailableLimit - (getVmIpAddressRequestEventCount + (input.VmHardisk.Count + input.Storage)) < 0))
                {
                    _virtualizationServerTransaction.DeleteVirtualMachine(response, 1);
                    return PreConditionFailedResponse(
                                string.Format(HelperConstants.ResponseKeys.ExceedingIpQuotaLimit,
                                getIpSubscription.CurrentAvailableLimit));
                }

            }
            else
            {
                if (getIpSubscription != null && (getIpSubscription.CurrentAvailableLimit - (input.VmHardisk.Count + input.Storage)) < 0)
                {
                    _virtualizationServerTransaction.DeleteVirtualMachine(response, 1);
                    return PreConditionFailedResponse(
                      string.Format(HelperConstants.ResponseKeys.ExceedingIpQuotaLimit,
                      getIpSubscription.CurrentAvailableLimit));
                }
                var getVmIpAddressRequestEventCount = _queuedOperationTransaction.GetVmIpAllocationCount(response,
                   (int)HelperConstants.EventsNamesMachine.VmIpAddressRequestEvent);

                if (getIpSubscription != null &&
                    (getIpSubscription.CurrentAvailableLimit - (getVmIpAddressRequestEventCount + (input.VmHardisk.Count + input.Storage)) < 0))
                {
                    _virtualizationServerTransaction.DeleteVirtualMachine(response, 1);
                   return PreConditionFailedResponse(
                   string.Format(HelperConstants.ResponseKeys.ExceedingIpQuotaLimit,
                             getIpSubscription.CurrentAvailableLimit));
                }
            }
            #endregion


            return SuccessResponse(result);
          
        }

        /// <summary>
        /// Moves a machine to another customer resource. A machine holding allocations gets a
        /// conflict before rights are checked. Upstream zones transfer the resource, queue a
        /// VmModifyEvent and request allocations from the external endpoint; other zones rewrite
        /// the VLAN interfaces and the machine settings from the stored machine.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/transfer")]
        [ValidateModel]
        [HttpPut]
        [Audit("VirtualMachines", "TransferVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage TransferVirtualMachine(int virtualMachineId, TransferVmDto input)
        {
            int conditionalApiUserId = CApiUserId;
            var mappedData = _clusterConfigurationTransaction.GetVirtualMachine(virtualMachineId);
            bool hasActiveAllocations = _virtualizationServerTransaction.IsVmGarvarenExist(virtualMachineId);

            if (hasActiveAllocations)
            {
                return ConfilctResponse(HelperConstants.ResponseKeys.GarvarenAssignedAlready);
            }

            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }

            bool isUpstreamZone = _virtualizationServerTransaction.IsUpStramZone(mappedData.VirtualizationServer.ProvisioningEndpointId);

            if (isUpstreamZone)
            {
                // The transfer is recorded against the machine's display name with the
                // TransferMachine audit event and the target data and cloud list from the request.
                _cResourceTransaction.TransferCustomerResource(input.CResourceModelData,
                    mappedData.VirtualMachineDisplayName, (int)HelperConstants.EventsNamesAudit.TransferMachine,
                    input.CloudsList, conditionalApiUserId);

                var getQueuedOperationIds =
                _queuedOperationTransaction.IsM3tIdleForVirtualMachine(virtualMachineId, (int)HelperConstants.EventsNamesMachine.VmModifyEvent,
                    DateTime.UtcNow);

                if (!getQueuedOperationIds)
                {
                    return BadRequestResponse("Modification already in progress, please wait");
                }
                // Any queued import state for the machine is cleared before the modify event is
                // queued.
                _queuedOperationTransaction.RemoveUmImportStateFromQueue(virtualMachineId);

                var input2 = new AddVmDto();
                input2.ProvisioningEndpointId = mappedData.VirtualizationServer.ProvisioningEndpointId;
                input2.ExecutionMedium = mappedData.VirtualizationServer.IsOnPremises
                    ? (int)ExecutionMedium.XenServer
                    : (int)ExecutionMedium.VCloud;

                input2.VirtualMachineId = virtualMachineId;
                var bodyToMq = PrepareDataToPublishToMq(input2);

                QueuedOperationModelData queuedOperations = new QueuedOperationModelData();
                queuedOperations.BodyObject = bodyToMq;
                queuedOperations.EventName = (int)HelperConstants.EventsNamesMachine.VmModifyEvent;
                queuedOperations.OperationTaskId = bodyToMq.QueueOperation.OperationId;
                queuedOperations.VirtualMachineId = virtualMachineId;
                queuedOperations.ServerConnectionVirtualizationServerId = mappedData.VirtualizationServer.Id;

                queuedOperations.UserId = GetCurrentUserId();
                _queuedOperationTransaction.AddToQueuedOperations(queuedOperations);

                #region Machine ip external api request

                var api = new SamplesController();

                var bodyToMqIp = new AddVmDto();
                var providerModel =
                    _providerTransaction.GetProvisioningEndpoint(mappedData.VirtualizationServer.ProvisioningEndpointId);


                // The allocation count adds storage, CPU and RAM from the request plus 3; for
                // example StorageGb 50, Cpu 2 and Ram 4 ask for 59. ServerRam is Ram times 1024,
                // so 4 becomes 4096.
                bodyToMqIp.GarvarenCountRequired = (input.StorageGb + input.Cpu + input.Ram + 3);

                bodyToMqIp.ServerRam = input.Ram * 1024;

                bodyToMqIp.Processors = input.Cpu;


                bodyToMqIp.ProvisioningEndpointId = mappedData.VirtualizationServer.ProvisioningEndpointId;
                bodyToMqIp.ExecutionMedium = mappedData.VirtualizationServer.IsOnPremises
                    ? (int)ExecutionMedium.XenServer
                    : (int)ExecutionMedium.VCloud;

                bodyToMqIp.ServerConnectionUserName = providerModel.UserName;
                bodyToMqIp.ServerConnectionPassword = providerModel.Password;


                bodyToMqIp.VirtualMachineId = virtualMachineId;

                var bodyLoadString = JsonHelper.SerializeCamelCaseWithIgnoreNull(bodyToMqIp);

                var getConfigTransaction = _virtualizationServerTransaction.GetMachineServerDetails(virtualMachineId, (int)HelperConstants.ServerRolesNames.VIRTUALIZATION);

                var getServerIp = api.ProcessEndpoint(HelperConstants.MqRequestRouteKeys.Samples, EndPointClasses.VirtualMachines,
                          EndPointMethods.AssignVmIpAddresses, ApiMethodTypes.Post, bodyLoadString, getConfigTransaction, null);


                if (getServerIp.Total > 0)
                {
                    var dbInstanceIpAddresses = _cResourceTransaction.GetVirtualMachineIpAddressesV2(virtualMachineId,
            conditionalApiUserId);

                    List<ProvisioningDto> serverIp = getServerIp.Values;
                    dynamic returnOutput = new
                    {
                        ApiGarvaren = serverIp,
                        DbGarvaren = dbInstanceIpAddresses,
                        state = "ReloadPage"
                    };
                    return SuccessResponse(returnOutput);
                }


                int errorCode;
                Message errorMessage;
                string error;

                // A failed call leaves the transfer and the queued modify event recorded; only the
                // optional error email and the ExternalApiException response follow.
                if (!api.TryParseHttpResponseError(getServerIp.HttpResponseMessage, out errorCode, out errorMessage))
                {
                    error = errorMessage.Errors.Messages[0];
                    _emailHelperTransaction.SendUnExpectedExceptionEmail(error, null, (int)bodyLoadString.Length);
                }

                return InternalServerErrorV2(HelperConstants.ResponseKeys.ExternalApiException);

                #endregion
            }
            else
            {
                // Non-upstream path: VLANs are written through UpdateNetworkInterface and again
                // inside the UpdateVirtualMachine model, which reuses the stored template, CPU and
                // RAM, sets IsVmClone false and maps a null ServiceLevelId to 0.
                VmModel model = new VmModel();
                model.VirtualNetToVLAN = AssignVlans(input.Vlans);
                model.UserId = CApiUserId;

                _virtualizationServerTransaction.UpdateNetworkInterface(virtualMachineId, model.VirtualNetToVLAN,
                    conditionalApiUserId
                    );

                _virtualizationServerTransaction.UpdateVirtualMachine(
                  new VmModel
                  {
                      VirtualNetToVLAN = AssignVlans(input.Vlans),
                      IsVmClone = false,
                      ServerOsTemplateId = mappedData.ServerOsTemplateId,
                      ServiceLevelId = mappedData.ServiceLevelId ?? 0,
                      VmCPU = mappedData.VmCpu,
                      VmRam = mappedData.VmRam,
                      CustomerResourceId = mappedData.CustomerResourceId,
                      UserId = GetCurrentUserId()
                  }, virtualMachineId, conditionalApiUserId);
            }
            return OkResponse();

        }

        /// <summary>
        /// Reports a machine's ping status as Good, WarmingUp or Off with its last-modified date.
        /// Every status except Off also records the current time for the machine under the calling
        /// user, and a status outside the three cases gives a conflict response with an empty
        /// message.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/state", Name = "GetVirtualMachineCurrentState")]
        [HttpGet]
        public HttpResponseMessage GetVirtualMachineCurrentState(int virtualMachineId)
        {
            var result = _clusterConfigurationTransaction.GetVmPingStatus(virtualMachineId);


            if (result != MachineStatus.Off)
            {
                _clusterConfigurationTransaction.SaveTouchMachineCurrentTime(GetCurrentUserId(), virtualMachineId);
            }

            var lastModifiedDate = _cResourceTransaction.GetLastModifiedDate(virtualMachineId);

            switch (result)
            {
                case MachineStatus.Good:
                    return SuccessResponse(new
                    {
                        state = "Good",
                        LastModifiedDate = lastModifiedDate.Date
                    });
                case MachineStatus.WarmingUp:
                    return SuccessResponse(new
                    {
                        state = "WarmingUp",
                        LastModifiedDate = lastModifiedDate.Date
                    });
                case MachineStatus.Off:
                    return SuccessResponse(new
                    {
                        state = "Off",
                        LastModifiedDate = lastModifiedDate.Date
                    });
                default:
                    return ConfilctResponse("");
            }

        }

        /// <summary>
        /// Returns the machine's root password with its import state, timer and progress percentage
        /// after a rights check on the machine's resource; the confirmation email uses the user and
        /// resource ids from the request body, not the route machine.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/fetchpassword", Name = "FetchMachinePassword")]
        [HttpPut]
        public HttpResponseMessage FetchMachinePassword(int virtualMachineId, FetchMachinePasswordDto input)
        {
            int conditionalApiUserId = CApiUserId;
            var cResourceId = _virtualizationServerTransaction.GetCustomerResourceIdByVm(virtualMachineId);
            bool hasPermissionsOnResource = CheckResourceUserRights(cResourceId, CApiUserId, conditionalApiUserId);
            if (!hasPermissionsOnResource)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }

            int saveUserId = GetCurrentUserId();
            dynamic result;
            result = _clusterConfigurationTransaction.FetchMachinePassword(virtualMachineId, saveUserId);
            var UserEmail = _userTransaction.GetUserById(input.ApiUserId).AspNetUser.FullName;
            var MachineDetail = _cResourceTransaction.GetCResourceById(input.CResourceId);
            _emailHelperTransaction.PingConfirm(UserEmail, MachineDetail.CustomerResourceDisplayName);
            // The import state is read after the password fetch, for the same machine id.
            HelperConstants.MachinesImportState machineState = _userTransaction.GetMachineStatus(virtualMachineId);
            return SuccessResponse(new { RootPassword = result, CloudState = machineState.State, Timer = machineState.timer, ProgressPercentage = machineState.percentage });
        }

        /// <summary>
        /// Returns a thumbnail DTO mapped from the machine details after checking the caller's
        /// rights on the machine's customer resource together with its owner.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/thumbnail", Name = "GetVirtualMachineThumbnail")]
        [HttpGet]
        public HttpResponseMessage GetVirtualMachineThumbnail(int virtualMachineId)
        {
            var machineToVerifyRights = _cResourceTransaction.GetCResourceByIdvirtualMachine(virtualMachineId);
            bool hasPermissionsOnVm = CheckResourceUserRights(machineToVerifyRights.Id, machineToVerifyRights.CApiUserId, CApiUserId);
            if (!hasPermissionsOnVm)
            {
                return UnauthorizedResponse(HelperConstants.ResponseKeys.UnAuthorizedRequest);
            }

            var apiUserData = _userTransaction.GetUserById(CApiUserId);
            //checking fendeza api user
            var ownerId = 0;
            // The owner is the token's API user when token data exists, otherwise the FendeZa
            // constant, the same rule ListVirtualMachines uses.
            if (UserTokenData != null)
                ownerId = new TokenManager(apiUserData).GetTokenData().CApiUser.Id;
            else
                ownerId = (int)HelperConstants.CApiUsers.FendeZa;

            var thumbnail = _cResourceTransaction.GetVirtualMachineDetails(virtualMachineId);
            var thumbnailResult = Mapper.Map<CResourceThumbnailDto>(thumbnail);

            return SuccessResponse(thumbnailResult);
        }
    }
}
