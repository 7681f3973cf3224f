/*
 * Implements the cloud virtualization endpoint contract for Linux hosts on top of LinuxBase, yet
 * every Azure operation here returns null without touching its arguments. ConnectTo has an empty
 * body, so no connection state is built and no call order is required. Callers must treat a null
 * result as the only outcome instead of reading settings, addresses or statuses.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using System;

namespace BRARENEX.Provisioning.Endpoints.Linux
{
    public class LinCloudVirtualizationEndpoint : LinuxBase, ICloudVirtualizationEndpoint, IDisposable
    {
        ServiceDetailDto _serviceDetail = null;

        #region Microsoft Azure
        /// <summary>
        /// The body is empty, so any serviceDetail, null included, is ignored, and skipping this
        /// call changes nothing for the methods below.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }        
        public MicrosoftAzureDetailsPDto GetAzureSettings(MicrosoftAzurePDto inputModel)
        {
            return null;
        }        
        public MicrosoftAzureDetailsPDto LoadSubscriptionsDetail(MicrosoftAzurePDto inputModel)
        {
            return null;
        }        
        public AzureOsTemplateDetailsPDto GetOsTemplateSettings(AzureOsTemplatePDto inputModel)
        {
            return null;
        }        
        /// <summary>
        /// Returns null rather than a StatusPDto, so a caller that reads a success flag must test
        /// for null first or it will throw a NullReferenceException.
        /// </summary>
        public StatusPDto DeleteVirtualMachine(MicrosoftAzurePDto azureSettings, AzureDeleteVmPDto input)
        {
            return null;
        }        
        /// <summary>
        /// No machine is created and null comes back in place of the IP address object, so no
        /// address can be read from the result.
        /// </summary>
        public AzureMachineIpAddressPDto AddVirtualMachine(AzureSettingsPDto azureSettings, AzureAddVmPDto input)
        {
            return null;
        }        
        public StatusPDto EditVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input)
        {
            return null;
        }
        public StatusPDto ExpandHardDisk(MicrosoftAzurePDto azureSettings, AzureExpandHardDrivePDto input)
        {
            return null;
        }
        public AzureMachineIpAddressPDto StartVirtualMachine(AzureOsTemplatePDto tempSettings, AzureEditVmPDto input)
        {
            return null;
        }
        public StatusPDto StopVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input)
        {
            return null;
        }
        public StatusPDto RebootVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input)
        {
            return null;
        }
        /// <summary>
        /// Null is returned instead of a status object, so polling this for a running or stopped
        /// state never yields one.
        /// </summary>
        public AzureVmStatusPDto GetVMStatus(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input)
        {
            return null;
        }
        public StatusPDto PerformCSPActions(CSPAzurePDto input)
        {
            return null;
        }
        /// <summary>
        /// The provider string is not read, so null, empty and any other value all give the same
        /// null result.
        /// </summary>
        public AzureRegionsPDto ListAzureRegions(string provider)
        {
            return null;
        }
        #endregion
        #region Disposing object
        /// <summary>
        /// Nothing is held to release, so calling Dispose once, repeatedly or not at all has the
        /// same effect.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    }
}
