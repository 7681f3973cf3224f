using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Virtualization;
using BRARENEX.Common.HttpRequest;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.SnapShot;
using BRARENEX.Web.Models.ServerRoles;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// All calls block on .Result. Only some methods catch exceptions; the rest pass them to the
    /// caller.
    /// </summary>
    public partial class VmServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Add VM
        /// </summary>
        public VmModel AddVm(VmModel vmDetail)
        {
            // The back end sends the saved machine's id as VirtualMachineId, no success flag, and a refusal's reason as Message.
            var vmModel = SendStatus<VmModel>(HttpMethod.Post, new HcUriBuilder(APIUrl, Constants.SERVICE_CLIENT_ADD_VM_URL), vmDetail);
            vmModel.Id = vmModel.VirtualMachineId;
            return vmModel;
        }

        /// <summary>
        /// Import VM
        /// </summary>
        public VmModel ImportVm(ImportVmModel vmDetail)
        {
            // as AddVm: the back end sends no success flag (its status tells it) and a refusal's reason as Message
            return SendStatus<VmModel>(HttpMethod.Post, new HcUriBuilder(APIUrl, Constants.SERVICE_CLIENT_IMPORT_VM_URL), vmDetail);
        }

        /// <summary>
        /// Update VM
        /// </summary>
        public StatusModel UpdateVm(VmModel vmDetail)
        {
            return UpdateVm((UpdateVmModel)vmDetail);
        }

        /// <summary>
        /// Update VM from the edit form's fields
        /// </summary>
        public StatusModel UpdateVm(UpdateVmModel vmDetail)
        {
            return SendStatus<StatusModel>(HttpMethod.Put, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_UPDATE_VM_URL, vmDetail.VirtualMachineId)), vmDetail);
        }

        /// <summary>
        /// Fetch machine password
        /// </summary>
        public FetchMachinePasswordModel FetchMachinePassword(FetchMachinePasswordModel passwordModel)
        {
            // The request model is sent and a new instance is read back. Callers should use the
            // returned object, since the posted one is not updated.
            HttpResponseMessage httpResponse = Client.PutAsJsonAsync(string.Format(Constants.SERVICE_CLIENT_FETCH_MACHINE_PASSWORD_URL, passwordModel.MachineId), passwordModel).Result;

            if (httpResponse.IsSuccessStatusCode)
            {
                return httpResponse.Content.ReadAsAsync<FetchMachinePasswordModel>().Result;
            }

            return null;
        }

        /// <summary>
        /// Delete VM
        /// </summary>
        public StatusModel DeleteVm(int vmId)
        {
            // The back end takes the acting user from the call's token and sends no success flag: the outcome is the
            // answer's status. For example, VM 12 gives a DELETE of ".../12".
            return SendStatus<StatusModel>(HttpMethod.Delete, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_DELETE_VM_URL, vmId)));
        }

        /// <summary>
        /// Get VM Details by vmId
        /// </summary>
        public VmModel GetVmDetail(int vmId, bool thumbnail = false)
        {
            // The bool is formatted as "True" or "False", so the query is ".../12?thumbnail=False"
            // when no thumbnail is requested.
            string url = string.Format(Constants.SERVICE_CLIENT_GET_VM_DETAIL_URL, vmId, thumbnail);
            HttpResponseMessage httpResponse = Client.GetAsync(url).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                return httpResponse.Content.ReadAsAsync<VmModel>().Result;

            }
            // A failed status returns a model carrying "VM_NOT_FOUND" rather than null. Callers
            // must inspect Status to detect the failure.
            return new VmModel { IsSuccess = false, ErrorCode = "VM_NOT_FOUND" };
        }

        /// <summary>
        /// Get VM Thumbnail by vmId
        /// </summary>
        public VirtualMachineThumbnailModel GetVmThumnail(int vmId)
        {
            string url = string.Format(Constants.SERVICE_CLIENT_GET_VM_THUMBNAIL_URL, vmId);
            HttpResponseMessage httpResponse = Client.GetAsync(url).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                return httpResponse.Content.ReadAsAsync<VirtualMachineThumbnailModel>().Result;

            }
            // A failed status returns an empty thumbnail model rather than null, and no error
            // status is set on it.
            return new VirtualMachineThumbnailModel();
        }

        /// <summary>
        /// Get All Machines
        /// </summary>
        public VmsModel GetAllVms(VmSearchModel vmSearchDetails)
        {
            try
            {
                // The search's set values go into the query of a GET.
                var uri = new UriBuilder(APIUrl + Constants.SERVICE_CLIENT_GET_ALL_VMS_URL);
                HttpClient<VmSearchModel>.AddFilterParams(ref uri, vmSearchDetails);

                HttpResponseMessage httpResponse = Client.GetAsync(uri.Uri).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    return httpResponse.Content.ReadAsAsync<VmsModel>().Result;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and null is returned, the same result as a failed status.
                LogHelper.LogError(ex);
            }

            return null;
        }


        /// <summary>
        /// The data stores of the request's virtualization server, as its agent lists them; none
        /// when the back end answers no list.
        /// </summary>
        public List<DataStore> GetDataStores(VmExtendedModel vmExtendedModel)
        {
            var uri = new UriBuilder(APIUrl + Constants.SERVICE_CLIENT_GET_DATA_STORES_URL);
            HttpClient<VirtualizationServerModel>.AddFilterParams(ref uri, vmExtendedModel.VirtualizationServer);
            HttpResponseMessage httpResponse = Client.GetAsync(uri.Uri).Result;
            var dataStores = httpResponse.IsSuccessStatusCode ? httpResponse.Content.ReadAsAsync<DataStoreListModel>().Result : null;
            return dataStores?.DataStores?.ToList() ?? new List<DataStore>();
        }

        /// <summary>
        /// The network switches of the request's virtualization server, as its agent lists them;
        /// none when the back end answers no list.
        /// </summary>
        public List<VirtualSwitchModel> GetVirtualizationNetworkSwitches(VmExtendedModel vmExtendedModel)
        {
            var uri = new UriBuilder(APIUrl + Constants.SERVICE_CLIENT_GET_VIRTUAL_SWITCHES_URL);
            HttpClient<VirtualizationServerModel>.AddFilterParams(ref uri, vmExtendedModel.VirtualizationServer);
            HttpResponseMessage httpResponse = Client.GetAsync(uri.Uri).Result;
            var switches = httpResponse.IsSuccessStatusCode ? httpResponse.Content.ReadAsAsync<VirtualSwitchListModel>().Result : null;
            return switches?.VirtualSwitches?.ToList() ?? new List<VirtualSwitchModel>();
        }

        /// <summary>
        /// GetSystemVirtualMachines
        /// </summary>
        public SystemVirtualMachinesModel GetSystemVirtualMachines(int serverId)
        {
            try
            {
                string url = string.Format(Constants.SERVICE_CLIENT_GET_SYSTEM_VIRTUAL_MACHINES_URL, serverId);
                HttpResponseMessage httpResponse = Client.GetAsync(url).Result;
                if (httpResponse.IsSuccessStatusCode)
                {
                    return httpResponse.Content.ReadAsAsync<SystemVirtualMachinesModel>().Result;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
            return null;
        }

        /// <summary>
        /// GetSystemVirtualMachineSettings
        /// </summary>
        public VmModel GetSystemVirtualMachineSettings(int serverId, string virtualMachineGuid)
        {
            try
            {
                // The GUID is placed into the path as given, after the server id.
                string url = string.Format(Constants.SERVICE_CLIENT_GET_SYSTEM_VIRTUAL_MACHINE_SETTINGS_URL, serverId, virtualMachineGuid);
                HttpResponseMessage httpResponse = Client.GetAsync(url).Result;
                if (httpResponse.IsSuccessStatusCode)
                {
                    return httpResponse.Content.ReadAsAsync<VmModel>().Result;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
            return null;
        }





        /// <summary>
        /// Get OsTemplates
        /// </summary>
        public VmOsTemplatesModel GetAllOsTemplates(VmOsTemplateSearchModel vmOsTemplateSearchDetails)
        {
            try
            {
                // The search's set values go into the query of a GET.
                var uri = new UriBuilder(APIUrl + Constants.SERVICE_CLIENT_GET_ALL_OS_TEMPLATES_URL);
                HttpClient<VmOsTemplateSearchModel>.AddFilterParams(ref uri, vmOsTemplateSearchDetails);

                HttpResponseMessage httpResponse = Client.GetAsync(uri.Uri).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    return httpResponse.Content.ReadAsAsync<VmOsTemplatesModel>().Result;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }

            return null;
        }

        /// <summary>
        /// Add OsTemplate
        /// </summary>
        public VmOsTemplateModel AddOsTemplate(VmOsTemplateModel osTemplate)
        {

            HttpResponseMessage httpResponse = Client.PostAsJsonAsync(Constants.SERVICE_CLIENT_ADD_OS_TEMPLATE_URL, osTemplate).Result;

            if (httpResponse.IsSuccessStatusCode)
            {
                var vmOsTemplate = httpResponse.Content.ReadAsAsync<VmOsTemplateModel>().Result;

                if (vmOsTemplate != null)
                    return vmOsTemplate;
            }

            return null;
        }

        /// <summary>
        /// Update OsTemplate
        /// </summary>
        public VmOsTemplateModel UpdateOsTemplate(VmOsTemplateModel osTemplate)
        {

            HttpResponseMessage httpResponse = Client.PutAsJsonAsync(string.Format(Constants.SERVICE_CLIENT_UPDATE_OS_TEMPLATE_URL, osTemplate.OsTemplateId), osTemplate).Result;

            if (httpResponse.IsSuccessStatusCode)
            {
                var vmOsTemplate = httpResponse.Content.ReadAsAsync<VmOsTemplateModel>().Result;

                if (vmOsTemplate != null)
                    return vmOsTemplate;
            }

            return null;
        }
        /// <summary>
        /// Delete OsTemplate
        /// </summary>
        public StatusModel DeleteOsTemplate(int osTemplateId)
        {
            // No user id is sent, unlike the VM delete, which appends the current user.
            string url = string.Format(Constants.SERVICE_CLIENT_DELETE_OS_TEMPLATE_URL, osTemplateId);
            HttpResponseMessage httpResponse = Client.DeleteAsync(url).Result;

            if (httpResponse.IsSuccessStatusCode)
            {
                return httpResponse.Content.ReadAsAsync<StatusModel>().Result;
            }

            return null;
        }


        /// <summary>
        /// Get OsTemplate Details by osTemplateId
        /// </summary>
        public VmOsTemplateModel GetOsTemplateDetails(int osTemplateId)
        {
            string url = string.Format(Constants.SERVICE_CLIENT_GET_OS_TEMPLATE_DETAILS_URL, osTemplateId);
            HttpResponseMessage httpResponse = Client.GetAsync(url).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                return httpResponse.Content.ReadAsAsync<VmOsTemplateModel>().Result;
            }
            // A failed status returns a model carrying "VMOSTEMPLATE_NOT_FOUND" rather than null.
            return new VmOsTemplateModel { Status = StatusModel.ErrorStatus("VMOSTEMPLATE_NOT_FOUND") };
        }

        /// <summary>
        /// GetAllIpAddress
        /// </summary>
        public VmIpAddressesModel GetAllVmIpAddress(int vmId)
        {
            try
            {
                // Only the VM id is sent. The result holds every address attached to that VM.
                var uri = string.Format(Constants.SERVICE_CLIENT_GET_ALL_VM_IPADDRESSES_URL, vmId);

                HttpResponseMessage httpResponse = Client.GetAsync(uri).Result;

                if (httpResponse.IsSuccessStatusCode)
                {

                    var usersModel = httpResponse.Content.ReadAsAsync<VmIpAddressesModel>().Result;

                    return usersModel;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.InnerException);
            }
            return null;
        }

        /// <summary>
        /// Delete VM Assigned IP Address
        /// </summary>
        public StatusModel DeleteVmAssignedIpAddress(int vmId, int ipAddressId)
        {
            // The VM id comes before the address id in the path; the outcome is the answer's status.
            return SendStatus<StatusModel>(HttpMethod.Delete, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_DELETE_VM_ASSIGNED_IPADDRESS_URL, vmId, ipAddressId)));
        }

        /// <summary>
        /// Assign VmIpAddresses
        /// </summary>
        public StatusModel AssignVmIpAddresses(AssignVmIpAddressesModel assignVmModel)
        {
            return SendStatus<StatusModel>(HttpMethod.Put, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_ASSIGN_VM_IPADDRESSES_URL, assignVmModel.VirtualMachineId)), assignVmModel);
        }

        /// <summary>
        /// Get all snapshot
        /// </summary>
        /// <param name="virtualMachineId"></param>
        /// <returns>return all virtual machine snapshot</returns>
        public VirtualMachineSnapshotsListModel GetAllSnapShots(int virtualMachineId)
        {
            // The back end takes the acting user from the call's token, so only the VM is named.
            string url = string.Format(Constants.SERVICE_CLIENT_GET_ALL_SNAPSHOTS_URL, virtualMachineId);
            HttpResponseMessage httpResponse = Client.GetAsync(url).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                var snapShots = httpResponse.Content.ReadAsAsync<VirtualMachineSnapshotsListModel>().Result;
                return snapShots;
            }
            return null;
        }

        /// <summary>
        /// Take snapshot
        /// </summary>
        /// <param name="snapshot">snapshot model</param>
        /// <returns>return snapshot requested model</returns>
        public SnapShotDetailModel TakeSnapShot(SnapShotDetailModel snapshot)
        {
            // The returned model is the back end's answer, its outcome the answer's status. The posted snapshot object
            // is not updated in place.
            return SendStatus<SnapShotDetailModel>(HttpMethod.Put, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_TAKE_SNAPSHOTS_URL, snapshot.VirtualMachineId)), snapshot);
        }

        /// <summary>
        /// Apply snapshot
        /// </summary>
        /// <param name="snapshot">snapshot model</param>
        /// <returns>return status</returns>
        public StatusModel ApplySnapShot(SnapShotDetailModel snapshot)
        {
            return SendStatus<StatusModel>(HttpMethod.Put, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_APPLY_SNAPSHOTS_URL, snapshot.VirtualMachineId, snapshot.SnapShotId)), snapshot);
        }

        /// <summary>
        /// Get snapshot detail 
        /// </summary>
        /// <param name="snapshotId">snapshot id</param>
        /// <returns>return snapshotmodel</returns>
        public SnapShotDetailModel GetSnapshotDetail(int snapshotId)
        {
            // Unlike the VM and template lookups, a failed status here returns null rather than an
            // error model.
            string url = string.Format(Constants.SERVICE_CLIENT_SNAPSHOTS_DETAIL_URL, snapshotId);
            HttpResponseMessage httpResponse = Client.GetAsync(url).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                return httpResponse.Content.ReadAsAsync<SnapShotDetailModel>().Result;
            }
            return null;
        }

        /// <summary>
        /// Delete snapshot
        /// </summary>
        /// <param name="snapshotModel">snapshot model</param>
        /// <returns>return status</returns>
        public StatusModel DeleteSnapShot(SnapShotDetailModel snapshotModel)
        {
            return SendStatus<StatusModel>(HttpMethod.Delete, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_DELETE_SNAPSHOTS_URL, snapshotModel.VirtualMachineId, snapshotModel.SnapShotId)));
        }

        /// <summary>
        /// ChangePassword
        /// </summary>
        public StatusModel ChangePassword(VmModel model)
        {
            HttpResponseMessage httpResponse = Client.PutAsJsonAsync(string.Format(Constants.SERVICE_CLIENT_CHANGE_PASSWORD_URL, model.VirtualMachineId), model).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                return httpResponse.Content.ReadAsAsync<StatusModel>().Result;
            }
            return null;
        }

        /// <summary>
        /// Update vLan
        /// </summary>
        public StatusModel UpdateVLan(UpdateVLanModel vLanModel)
        {
            // The machine's own VLAN route, with an UpdateVLanModel body.
            return SendStatus<StatusModel>(HttpMethod.Put, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_UPDATE_VM_VLAN_URL, vLanModel.VirtualMachineId)), vLanModel);
        }


        /// <summary>
        /// Transfer VM
        /// </summary>
        public VmModel TransferVm(TransferVmModel vmDetail)
        {
            return SendStatus<VmModel>(HttpMethod.Put, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_TRANSFER_VM_URL, vmDetail.VirtualMachineId)), vmDetail);
        }

        /// <summary>
        /// Start Virtual Machine
        /// </summary>
        public StatusModel StartVm(int vmId)
        {
            // The start, pause, reboot and shutdown calls share one shape: a PUT of the VM's action
            // route, the acting user taken from the call's token, the outcome the answer's status.
            return SendStatus<StatusModel>(HttpMethod.Put, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_START_VM_URL, vmId)));
        }

        /// <summary>
        /// Pause Virtual Machine
        /// </summary>
        public StatusModel PauseVm(int vmId)
        {
            return SendStatus<StatusModel>(HttpMethod.Put, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_PAUSE_VM_URL, vmId)));
        }

        /// <summary>
        /// Reboot Virtual Machine
        /// </summary>
        public StatusModel RebootVm(int vmId)
        {
            return SendStatus<StatusModel>(HttpMethod.Put, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_REBOOT_VM_URL, vmId)));
        }

        /// <summary>
        /// Shutdown Virtual Machine
        /// </summary>
        public StatusModel ShutdownVm(int vmId)
        {
            return SendStatus<StatusModel>(HttpMethod.Put, new HcUriBuilder(APIUrl, string.Format(Constants.SERVICE_CLIENT_SHUTDOWN_VM_URL, vmId)));
        }

        /// <summary>
        /// Get Disk Details by osTemplateId
        /// </summary>
        public VHDDetailsModel GetDiskDetails(int osTemplateId)
        {
            string url = string.Format(Constants.SERVICE_CLIENT_GET_VHD_DETAILS_URL, osTemplateId);
            HttpResponseMessage httpResponse = Client.GetAsync(url).Result;
            if (httpResponse.IsSuccessStatusCode)
            {
                var statusModel = httpResponse.Content.ReadAsAsync<VHDDetailsModel>().Result;

                if (statusModel != null)
                    return statusModel;
            }
            // Both a failed status and a null body return a model carrying "VHD_NOT_FOUND". This
            // method therefore never returns null.
            return new VHDDetailsModel { Status = StatusModel.ErrorStatus("VHD_NOT_FOUND") };
        }

        /// <summary>
        /// Get Virtual Machine Current State
        /// </summary>
        /// <param name="virtualMachineId"></param>
        /// <returns>Virtual Machine Status</returns>
        public VirtualMachineStatusModel GetVirtualMachineCurrentState(int virtualMachineId)
        {
            // A failure yields a model carrying "VIRTUAL_MACHINE_STATUS_FAILED", so polling
            // callers always receive a non-null object.
            string url = string.Format(Constants.SERVICE_CLIENT_GET_VIRTUAL_MACHINE_STATUS_URL, virtualMachineId);
            HttpResponseMessage httpResponse = Client.GetAsync(url).Result;
            if (httpResponse.IsSuccessStatusCode)
                return httpResponse.Content.ReadAsAsync<VirtualMachineStatusModel>().Result;
            else
                return new VirtualMachineStatusModel { Status = StatusModel.ErrorStatus("VIRTUAL_MACHINE_STATUS_FAILED") };
        }

        #region Virtual machine pages

        /// <summary>
        /// The machine's screen as a JPEG image (the thumbnail route's Base64 picture); empty when it has none.
        /// </summary>
        public System.IO.Stream VmThumbnail(int virtualMachineId, string virtualMachineGuid)
        {
            var thumbnail = GetVmThumnail(virtualMachineId).Thumbnail;
            return new System.IO.MemoryStream(string.IsNullOrEmpty(thumbnail) ? new byte[0] : Convert.FromBase64String(thumbnail));
        }

        /// <summary>
        /// The machines a user owns (none when the back end answers no list).
        /// </summary>
        public List<VmModel> VmsByUserId(int userId, string userName)
        {
            var vms = GetAllVms(new VmSearchModel { OwnerId = userId });
            return vms?.VirtualMachines?.ToList() ?? new List<VmModel>();
        }

        /// <summary>
        /// A page of the machines the search finds, from row start on, length rows (the grid's page size when it names none).
        /// </summary>
        public VmsModel GetAllVms(int start, int length, VmSearchModel vmSearchDetails)
        {
            vmSearchDetails.Offset = start;
            if (length > 0)
            {
                vmSearchDetails.PageSize = length;
            }

            return GetAllVms(vmSearchDetails);
        }

        /// <summary>
        /// The machines whose name holds the term (for a name box's suggestions).
        /// </summary>
        public List<VmModel> GetAllVms(string term)
        {
            var vms = GetAllVms(new VmSearchModel { DisplayName = term });
            return vms?.VirtualMachines?.ToList() ?? new List<VmModel>();
        }

        /// <summary>
        /// Whether a machine of exactly this name exists.
        /// </summary>
        public bool VarifyVmName(string displayName)
        {
            var vms = GetAllVms(new VmSearchModel { DisplayName = displayName, ExactNameMatch = true });
            return vms?.VirtualMachines != null && vms.VirtualMachines.Any();
        }

        /// <summary>
        /// The OS templates a user may make machines from.
        /// </summary>
        public IList<VmOsTemplateModel> VmAllOsTemplates(int userId, string userName)
        {
            var templates = GetAllOsTemplates(new VmOsTemplateSearchModel { OwnerId = userId })?.OsTemplates ?? new List<VmOsTemplateModel>();
            // The back end sends no broker, version or default: a template of a virtual hard disk (VhdPath) is a Hyper-V
            // one, its version is its operating system's name, and the first Hyper-V template is the default.
            var hyperV = global::BRARENEX.Web.Common.Constants.ConfigurationParameters.Hyperv;
            foreach (var template in templates)
            {
                template.BrokerType = string.IsNullOrEmpty(template.VhdPath) ? template.ProviderName : hyperV;
                template.VersionName = template.BaseOsSystemName;
            }
            var first = templates.FirstOrDefault(t => t.BrokerType == hyperV);
            if (first != null)
                first.IsDefault = true;
            return templates;
        }

        /// <summary>
        /// The machine's settings as its details show them: template, cores, memory, disk, snapshots and addresses.
        /// </summary>
        public VmSettingModels GetVmSettings(int virtualMachineId)
        {
            var vm = GetVmDetail(virtualMachineId);
            return new VmSettingModels
            {
                OsTemplateId = vm.OsTemplateId,
                OsTemplate = vm.OsTemplate,
                NumberOfCupCores = vm.CpuCores,
                RamSize = vm.RamSize,
                VirtualHdSize = vm.HardDriveSize,
                NumberOfSnapshots = vm.NumberOfSnapshots,
                NumberOfExternalGarvaren = vm.PublicIpAddresses?.Count ?? 0,
                NumberOfInternalGarvaren = vm.PrivateIpAddresses?.Count ?? 0
            };
        }

        /// <summary>
        /// The quotas allocated to the machine's owner (the allocated resources' quota report of the owner).
        /// </summary>
        public List<BRARENEX.Web.Models.Reports.QuotaResourceModel> GetVmAllocatedQuotasForIdleResources(int virtualMachineId)
        {
            var report = new ReportServiceClient().GetAllocatedResourcesQuotaReport(string.Empty, GetVmDetail(virtualMachineId).OwnerId);
            return report?.ReportResources ?? new List<BRARENEX.Web.Models.Reports.QuotaResourceModel>();
        }

        /// <summary>
        /// The machines of the panel's virtualization servers that the panel does not hold yet (by their GUID).
        /// </summary>
        public List<VirtualMachineSettingsModel> GetListOfVirtualMachinesNeedToImport()
        {
            var known = new HashSet<string>((GetAllVms(new VmSearchModel())?.VirtualMachines ?? new List<VmModel>())
                .Select(vm => vm.VirtualMachineGuid ?? string.Empty), StringComparer.OrdinalIgnoreCase);
            var servers = new ServersServiceClient().GetAllServers(new Models.Servers.ServersSearchModel { ServerRole = "VM" });
            return (servers?.Servers ?? new List<Models.Servers.ServerModel>())
                .SelectMany(server => (GetSystemVirtualMachines(server.ServerId)?.VirtualMachines ?? new List<VirtualMachineSettingsModel>())
                    .Select(vm => { vm.ServerId = server.ServerId; return vm; }))
                .Where(vm => !known.Contains(vm.ID ?? string.Empty))
                .ToList();
        }

        /// <summary>
        /// A remote desktop file (.rdp) that connects to the machine's first public address as its administrator.
        /// </summary>
        public RdpModel LaunchRdpFileByVmId(int virtualMachineId, string userName)
        {
            var vm = GetVmDetail(virtualMachineId);
            var address = vm.PublicIpAddresses?.Select(ip => ip.IpAddress).FirstOrDefault();
            if (string.IsNullOrEmpty(address))
            {
                return null;
            }

            var rdp = "full address:s:" + address + "\r\nusername:s:" + vm.OsAdminName + "\r\n";
            return new RdpModel { Data = System.Text.Encoding.UTF8.GetBytes(rdp) };
        }

        /// <summary>
        /// The machine's administrator password, read with the key pair file's private key (the fetch-password route).
        /// </summary>
        public FetchMachinePasswordModel DecryptVmPassword(int machineId, string encryptedData, string userName)
        {
            return FetchMachinePassword(new FetchMachinePasswordModel { MachineId = machineId, FileContents = encryptedData });
        }

        #endregion
    }
}
