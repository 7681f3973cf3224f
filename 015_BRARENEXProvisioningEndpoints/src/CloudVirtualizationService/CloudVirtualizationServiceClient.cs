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
            return default(MicrosoftAzureDetailsPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<MicrosoftAzureDetailsPDto> GetAzureSettingsAsync(MicrosoftAzurePDto inputModel) {
            return default(Task<MicrosoftAzureDetailsPDto>);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MicrosoftAzureDetailsPDto LoadSubscriptionsDetail(MicrosoftAzurePDto inputModel) {
            return default(MicrosoftAzureDetailsPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<MicrosoftAzureDetailsPDto> LoadSubscriptionsDetailAsync(MicrosoftAzurePDto inputModel) {
            return default(Task<MicrosoftAzureDetailsPDto>);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureOsTemplateDetailsPDto GetOsTemplateSettings(AzureOsTemplatePDto inputModel) {
            return default(AzureOsTemplateDetailsPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<AzureOsTemplateDetailsPDto> GetOsTemplateSettingsAsync(AzureOsTemplatePDto inputModel) {
            return default(Task<AzureOsTemplateDetailsPDto>);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteVirtualMachine(MicrosoftAzurePDto azureSettings, AzureDeleteVmPDto input) {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteVirtualMachineAsync(MicrosoftAzurePDto azureSettings, AzureDeleteVmPDto input) {
            return default(Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureMachineIpAddressPDto AddVirtualMachine(AzureSettingsPDto azureSettings, AzureAddVmPDto input) {
            return default(AzureMachineIpAddressPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<AzureMachineIpAddressPDto> AddVirtualMachineAsync(AzureSettingsPDto azureSettings, AzureAddVmPDto input) {
            return default(Task<AzureMachineIpAddressPDto>);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto EditVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> EditVirtualMachineAsync(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return default(Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ExpandHardDisk(MicrosoftAzurePDto azureSettings, AzureExpandHardDrivePDto input) {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ExpandHardDiskAsync(MicrosoftAzurePDto azureSettings, AzureExpandHardDrivePDto input) {
            return default(Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureMachineIpAddressPDto StartVirtualMachine(AzureOsTemplatePDto tempSettings, AzureEditVmPDto input) {
            return default(AzureMachineIpAddressPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<AzureMachineIpAddressPDto> StartVirtualMachineAsync(AzureOsTemplatePDto tempSettings, AzureEditVmPDto input) {
            return default(Task<AzureMachineIpAddressPDto>);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto StopVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> StopVirtualMachineAsync(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return default(Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RebootVirtualMachine(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RebootVirtualMachineAsync(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return default(Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureVmStatusPDto GetVMStatus(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return default(AzureVmStatusPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<AzureVmStatusPDto> GetVMStatusAsync(MicrosoftAzurePDto azureSettings, AzureEditVmPDto input) {
            return default(Task<AzureVmStatusPDto>);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto PerformCSPActions(CSPAzurePDto input) {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> PerformCSPActionsAsync(CSPAzurePDto input) {
            return default(Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AzureRegionsPDto ListAzureRegions(string provider) {
            return default(AzureRegionsPDto);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<AzureRegionsPDto> ListAzureRegionsAsync(string provider) {
            return default(Task<AzureRegionsPDto>);
        }
    }
}
