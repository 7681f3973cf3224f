namespace BRARENEX.Provisioning.Endpoints.CloudVirtualizationService {
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CloudVirtualizationServiceClient : System.ServiceModel.ClientBase<ICloudVirtualizationService>, ICloudVirtualizationService {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CloudVirtualizationServiceClient() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CloudVirtualizationServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CloudVirtualizationServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CloudVirtualizationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CloudVirtualizationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MicrosoftAzureDetailsPDto GetAzureSettings(MicrosoftAzurePDto inputModel) {
            return base.Channel.GetAzureSettings(inputModel);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<MicrosoftAzureDetailsPDto> GetAzureSettingsAsync(MicrosoftAzurePDto inputModel) {
            return base.Channel.GetAzureSettingsAsync(inputModel);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MicrosoftAzureDetailsPDto LoadSubscriptionsDetail(MicrosoftAzurePDto inputModel) {
            return base.Channel.LoadSubscriptionsDetail(inputModel);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<MicrosoftAzureDetailsPDto> LoadSubscriptionsDetailAsync(MicrosoftAzurePDto inputModel) {
            return base.Channel.LoadSubscriptionsDetailAsync(inputModel);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureOsTemplateDetailsPDto GetOsTemplateSettings(AzureOsTemplatePDto inputModel) {
            return base.Channel.GetOsTemplateSettings(inputModel);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<AzureOsTemplateDetailsPDto> GetOsTemplateSettingsAsync(AzureOsTemplatePDto inputModel) {
            return base.Channel.GetOsTemplateSettingsAsync(inputModel);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteVirtualMachine(MicrosoftAzurePDto azureSettings, AzureDeleteVmPDto input) {
            return base.Channel.DeleteVirtualMachine(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteVirtualMachineAsync(MicrosoftAzurePDto azureSettings, AzureDeleteVmPDto input) {
            return base.Channel.DeleteVirtualMachineAsync(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureMachineIpAddressPDto AddVirtualMachine(AzureSettingsPDto azureSettings, AzureAddVmPDto input) {
            return base.Channel.AddVirtualMachine(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<AzureMachineIpAddressPDto> AddVirtualMachineAsync(AzureSettingsPDto azureSettings, AzureAddVmPDto input) {
            return base.Channel.AddVirtualMachineAsync(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto EditVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return base.Channel.EditVirtualMachine(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> EditVirtualMachineAsync(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return base.Channel.EditVirtualMachineAsync(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ExpandHardDisk(MicrosoftAzurePDto azureSettings, AzureExpandHardDrivePDto input) {
            return base.Channel.ExpandHardDisk(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ExpandHardDiskAsync(MicrosoftAzurePDto azureSettings, AzureExpandHardDrivePDto input) {
            return base.Channel.ExpandHardDiskAsync(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureMachineIpAddressPDto StartVirtualMachine(AzureOsTemplatePDto tempSettings, AzureEditVmPDto input) {
            return base.Channel.StartVirtualMachine(tempSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<AzureMachineIpAddressPDto> StartVirtualMachineAsync(AzureOsTemplatePDto tempSettings, AzureEditVmPDto input) {
            return base.Channel.StartVirtualMachineAsync(tempSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto StopVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return base.Channel.StopVirtualMachine(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> StopVirtualMachineAsync(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return base.Channel.StopVirtualMachineAsync(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RebootVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return base.Channel.RebootVirtualMachine(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RebootVirtualMachineAsync(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return base.Channel.RebootVirtualMachineAsync(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureVmStatusPDto GetVMStatus(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return base.Channel.GetVMStatus(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<AzureVmStatusPDto> GetVMStatusAsync(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return base.Channel.GetVMStatusAsync(azureSettings, input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto PerformCSPActions(CSPAzurePDto input) {
            return base.Channel.PerformCSPActions(input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> PerformCSPActionsAsync(CSPAzurePDto input) {
            return base.Channel.PerformCSPActionsAsync(input);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureRegionsPDto ListAzureRegions(string provider) {
            return base.Channel.ListAzureRegions(provider);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<AzureRegionsPDto> ListAzureRegionsAsync(string provider) {
            return base.Channel.ListAzureRegionsAsync(provider);
        }
    }
}
