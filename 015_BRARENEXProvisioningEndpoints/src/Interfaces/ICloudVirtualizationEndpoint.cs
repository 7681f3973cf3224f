/*
 * Declares the contract for an Azure virtualization endpoint: ConnectTo receives a
 * ServiceDetailDto, then members read settings and subscriptions, manage virtual machines, perform
 * CSP actions and list regions. It extends IDisposable, so the creator owns disposal.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure;
using System;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    public interface ICloudVirtualizationEndpoint : IDisposable
    {
        void ConnectTo(ServiceDetailDto serviceDetail);
        MicrosoftAzureDetailsPDto GetAzureSettings(MicrosoftAzurePDto inputModel);
        MicrosoftAzureDetailsPDto LoadSubscriptionsDetail(MicrosoftAzurePDto inputModel);
        AzureOsTemplateDetailsPDto GetOsTemplateSettings(AzureOsTemplatePDto inputModel);
        StatusPDto DeleteVirtualMachine(MicrosoftAzurePDto azureSettings, AzureDeleteVmPDto input);
        /// <summary>
        /// Adding and starting a machine return AzureMachineIpAddressPDto rather than StatusPDto,
        /// and each takes its own settings type (AzureSettingsPDto here, AzureOsTemplatePDto for
        /// StartVirtualMachine). The other machine operations take MicrosoftAzurePDto.
        /// </summary>
        AzureMachineIpAddressPDto AddVirtualMachine(AzureSettingsPDto azureSettings, AzureAddVmPDto input);
        StatusPDto EditVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input);
        StatusPDto ExpandHardDisk(MicrosoftAzurePDto azureSettings, AzureExpandHardDrivePDto input);
        AzureMachineIpAddressPDto StartVirtualMachine(AzureOsTemplatePDto tempSettings, AzureEditVmPDto input);
        StatusPDto StopVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input);
        StatusPDto RebootVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input);
        AzureVmStatusPDto GetVMStatus(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input);
        StatusPDto PerformCSPActions(CSPAzurePDto input);
        AzureRegionsPDto ListAzureRegions(string provider);
    }
}
