using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using BRARENEX.Common.HttpRequest;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.Providers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// This client covers the provider-type lookup. Like the other clients, it blocks on .Result
    /// for the response.
    /// </summary>
    public class ProvidersServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Get Provider Types
        /// </summary>
        public ProvidersModel GetProviderTypes(ProviderModel providerType)
        {
            try
            {
                var uri = new UriBuilder(APIUrl + Constants.SERVICE_CLIENT_GET_ALL_PROVIDER_TYPES_URL);

                // The ProviderModel's set values go into the query of a GET as the filter. Errors
                // are logged, and null is returned for both errors and failed statuses.
                HttpClient<ProviderModel>.AddFilterParams(ref uri, providerType);
                HttpResponseMessage httpResponse = Client.GetAsync(uri.Uri).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    return httpResponse.Content.ReadAsAsync<ProvidersModel>().Result;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }

            return null;
        }

        /// <summary>
        /// The kinds of provider the panel knows (a server's, a virtualization's...), each once.
        /// </summary>
        public List<string> GetProviderTypes()
        {
            var providers = GetProviderTypes(new ProviderModel());
            return (providers?.ProviderTypes ?? new List<ProviderModel>())
                .Select(p => p.ProviderType).Where(t => !string.IsNullOrEmpty(t)).Distinct().ToList();
        }

        /// <summary>
        /// The providers of a server role (all of them when none is named).
        /// </summary>
        public List<ProviderModel> GetProviders(string serverRole, bool configuredOnly)
        {
            var providers = GetProviderTypes(new ProviderModel { RoleName = serverRole, ConfiguredOnly = configuredOnly });
            return (providers?.ProviderTypes ?? new List<ProviderModel>()).ToList();
        }

        #region Cloud machines

        /// <summary>
        /// The Amazon OS templates, for a grid.
        /// </summary>
        public BRARENEX.Web.Models.CloudVirtualization.CloudOsTemplatesGridModel GetCloudOsTemplates(BRARENEX.Web.Models.CloudVirtualization.CloudVmMachineFilteredSearchModel search)
        {
            var templates = new AmazonServiceClient().GetAllAmazonOsTemplates(new BRARENEX.Web.Models.CloudVirtualization.CloudOsTemplateSearchModel { PageSize = search.PageSize });
            return new BRARENEX.Web.Models.CloudVirtualization.CloudOsTemplatesGridModel(templates);
        }

        /// <summary>
        /// The cloud machines whose name holds the search text, one page.
        /// </summary>
        public BRARENEX.Web.Models.CloudVirtualization.CloudVmPagedModel GetAllCloudVirtualMachines(BRARENEX.Web.Models.CloudVirtualization.CloudControlVmProcessModel search)
        {
            var list = new AmazonVmServiceClient().GetAmazonVirtualMachines(new BRARENEX.Web.Models.CloudVirtualization.CloudVirtualMachineSearchModel { DisplayName = search.SearchText, PageSize = search.PageSize });
            return new BRARENEX.Web.Models.CloudVirtualization.CloudVmPagedModel(list.VirtualMachines, search.PageIndex, search.PageSize, list.TotalRecords);
        }

        /// <summary>
        /// Whether a cloud machine already has that name.
        /// </summary>
        public bool VarifyMachineEntry(BRARENEX.Web.Models.CloudVirtualization.VmServer machine)
        {
            var list = new AmazonVmServiceClient().GetAmazonVirtualMachines(new BRARENEX.Web.Models.CloudVirtualization.CloudVirtualMachineSearchModel { DisplayName = machine.DisplayName, ExactNameMatch = true });
            return list.VirtualMachines != null && list.VirtualMachines.Any(vm => string.Equals(vm.DisplayName, machine.DisplayName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The cloud provider of a machine; null when there is no such machine.
        /// </summary>
        public BRARENEX.Web.Models.CloudVirtualization.CloudVmProviderModel GetProviderByMachineId(int virtualMachineId)
        {
            var vm = new AmazonVmServiceClient().GetAmazonVirtualMachine(virtualMachineId);
            return vm == null ? null : new BRARENEX.Web.Models.CloudVirtualization.CloudVmProviderModel { Name = vm.ProviderName };
        }

        #endregion

        #region Hypervisors

        /// <summary>
        /// The providers of the virtualization role (VirtualMachine) configured in the panel, for the provider lists of the machine forms.
        /// </summary>
        public List<ProviderModel> GetActiveProviders()
        {
            return GetProviders("VirtualMachine", true);
        }

        /// <summary>
        /// The hypervisor servers (their ids, states and types): the servers of the virtualization role ("VM") on the servers route,
        /// each one the panel keeps (Permanent), a Windows one being Hyper-V.
        /// </summary>
        public List<BRARENEX.Web.Models.Virtualization.HypervisorServerModel> AllHypervisorServers()
        {
            var servers = new ServersServiceClient().GetAllServers(new BRARENEX.Web.Models.Servers.ServersSearchModel { ServerRole = "VM" });
            return (servers?.Servers ?? new List<BRARENEX.Web.Models.Servers.ServerModel>()).Select(s => new BRARENEX.Web.Models.Virtualization.HypervisorServerModel
            {
                ServerId = s.ServerId,
                StatusId = (int)Enums.EntityStatus.Permanent,
                TypeId = (int)(string.Equals(s.Platform, "windows", StringComparison.OrdinalIgnoreCase) ? Enums.HCOSTypes.WindowsHyperV : Enums.HCOSTypes.VMware)
            }).ToList();
        }

        #endregion
    }
}
