namespace BRARENEX.Provisioning.Endpoints.CloudVirtualizationService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CloudVirtualizationService.ICloudVirtualizationService")]
    public interface ICloudVirtualizationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/GetAzureSettings", ReplyAction="http://tempuri.org/ICloudVirtualizationService/GetAzureSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzureDetailsPDto GetAzureSettings(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto inputModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/GetAzureSettings", ReplyAction="http://tempuri.org/ICloudVirtualizationService/GetAzureSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzureDetailsPDto> GetAzureSettingsAsync(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto inputModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/LoadSubscriptionsDetail", ReplyAction="http://tempuri.org/ICloudVirtualizationService/LoadSubscriptionsDetailResponse")]
        BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzureDetailsPDto LoadSubscriptionsDetail(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto inputModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/LoadSubscriptionsDetail", ReplyAction="http://tempuri.org/ICloudVirtualizationService/LoadSubscriptionsDetailResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzureDetailsPDto> LoadSubscriptionsDetailAsync(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto inputModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/GetOsTemplateSettings", ReplyAction="http://tempuri.org/ICloudVirtualizationService/GetOsTemplateSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureOsTemplateDetailsPDto GetOsTemplateSettings(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureOsTemplatePDto inputModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/GetOsTemplateSettings", ReplyAction="http://tempuri.org/ICloudVirtualizationService/GetOsTemplateSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureOsTemplateDetailsPDto> GetOsTemplateSettingsAsync(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureOsTemplatePDto inputModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/DeleteVirtualMachine", ReplyAction="http://tempuri.org/ICloudVirtualizationService/DeleteVirtualMachineResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureMachineIpAddressPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzureDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureRegionsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureVmStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureOsTemplateDetailsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteVirtualMachine(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureDeleteVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/DeleteVirtualMachine", ReplyAction="http://tempuri.org/ICloudVirtualizationService/DeleteVirtualMachineResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteVirtualMachineAsync(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureDeleteVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/AddVirtualMachine", ReplyAction="http://tempuri.org/ICloudVirtualizationService/AddVirtualMachineResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.CSPAzurePDto))]
        BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureMachineIpAddressPDto AddVirtualMachine(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureSettingsPDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureAddVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/AddVirtualMachine", ReplyAction="http://tempuri.org/ICloudVirtualizationService/AddVirtualMachineResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureMachineIpAddressPDto> AddVirtualMachineAsync(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureSettingsPDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureAddVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/EditVirtualMachine", ReplyAction="http://tempuri.org/ICloudVirtualizationService/EditVirtualMachineResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureMachineIpAddressPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzureDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureRegionsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureVmStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureOsTemplateDetailsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto EditVirtualMachine(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureEditVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/EditVirtualMachine", ReplyAction="http://tempuri.org/ICloudVirtualizationService/EditVirtualMachineResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> EditVirtualMachineAsync(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureEditVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/ExpandHardDisk", ReplyAction="http://tempuri.org/ICloudVirtualizationService/ExpandHardDiskResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureMachineIpAddressPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzureDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureRegionsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureVmStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureOsTemplateDetailsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto ExpandHardDisk(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureExpandHardDrivePDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/ExpandHardDisk", ReplyAction="http://tempuri.org/ICloudVirtualizationService/ExpandHardDiskResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ExpandHardDiskAsync(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureExpandHardDrivePDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/StartVirtualMachine", ReplyAction="http://tempuri.org/ICloudVirtualizationService/StartVirtualMachineResponse")]
        BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureMachineIpAddressPDto StartVirtualMachine(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureOsTemplatePDto tempSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureEditVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/StartVirtualMachine", ReplyAction="http://tempuri.org/ICloudVirtualizationService/StartVirtualMachineResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureMachineIpAddressPDto> StartVirtualMachineAsync(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureOsTemplatePDto tempSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureEditVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/StopVirtualMachine", ReplyAction="http://tempuri.org/ICloudVirtualizationService/StopVirtualMachineResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzureDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureRegionsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureVmStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureMachineIpAddressPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureOsTemplateDetailsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto StopVirtualMachine(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureEditVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/StopVirtualMachine", ReplyAction="http://tempuri.org/ICloudVirtualizationService/StopVirtualMachineResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> StopVirtualMachineAsync(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureEditVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/RebootVirtualMachine", ReplyAction="http://tempuri.org/ICloudVirtualizationService/RebootVirtualMachineResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureRegionsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureVmStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureMachineIpAddressPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzureDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureOsTemplateDetailsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RebootVirtualMachine(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureEditVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/RebootVirtualMachine", ReplyAction="http://tempuri.org/ICloudVirtualizationService/RebootVirtualMachineResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RebootVirtualMachineAsync(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureEditVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/GetVMStatus", ReplyAction="http://tempuri.org/ICloudVirtualizationService/GetVMStatusResponse")]
        BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureVmStatusPDto GetVMStatus(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureEditVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/GetVMStatus", ReplyAction="http://tempuri.org/ICloudVirtualizationService/GetVMStatusResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureVmStatusPDto> GetVMStatusAsync(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzurePDto azureSettings, BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureEditVmPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/PerformCSPActions", ReplyAction="http://tempuri.org/ICloudVirtualizationService/PerformCSPActionsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureMachineIpAddressPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.MicrosoftAzureDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureRegionsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureVmStatusPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureOsTemplateDetailsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto PerformCSPActions(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.CSPAzurePDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/PerformCSPActions", ReplyAction="http://tempuri.org/ICloudVirtualizationService/PerformCSPActionsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> PerformCSPActionsAsync(BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.CSPAzurePDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/ListAzureRegions", ReplyAction="http://tempuri.org/ICloudVirtualizationService/ListAzureRegionsResponse")]
        BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureRegionsPDto ListAzureRegions(string provider);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICloudVirtualizationService/ListAzureRegions", ReplyAction="http://tempuri.org/ICloudVirtualizationService/ListAzureRegionsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure.AzureRegionsPDto> ListAzureRegionsAsync(string provider);
    }
}
