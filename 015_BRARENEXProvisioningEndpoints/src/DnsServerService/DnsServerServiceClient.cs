namespace BRARENEX.Provisioning.Endpoints.DnsServerService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DnsServerServiceClient : System.ServiceModel.ClientBase<BRARENEX.Provisioning.Endpoints.DnsServerService.IDnsServerService>, BRARENEX.Provisioning.Endpoints.DnsServerService.IDnsServerService {
        
        public DnsServerServiceClient() {
        }
        
        public DnsServerServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DnsServerServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DnsServerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DnsServerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateDnsZone(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.CreateDnsZone(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateDnsZoneAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.CreateDnsZoneAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateDnsZone(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.UpdateDnsZone(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateDnsZoneAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.UpdateDnsZoneAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto GetDnsZoneStructure(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.GetDnsZoneStructure(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto> GetDnsZoneStructureAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.GetDnsZoneStructureAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsResultPDto GetDnsZone(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.GetDnsZone(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsResultPDto> GetDnsZoneAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.GetDnsZoneAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateZoneFromText(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.CreateZoneFromText(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateZoneFromTextAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.CreateZoneFromTextAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteDnsZone(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.DeleteDnsZone(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteDnsZoneAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.DeleteDnsZoneAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateMailEntries(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.CreateMailEntries(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateMailEntriesAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.CreateMailEntriesAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteMailEntries(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.DeleteMailEntries(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteMailEntriesAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.DeleteMailEntriesAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateDnsRecord(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.UpdateDnsRecord(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateDnsRecordAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.UpdateDnsRecordAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateDbEntries(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.CreateDbEntries(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateDbEntriesAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.CreateDbEntriesAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteDbEntries(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.DeleteDbEntries(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteDbEntriesAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.DeleteDbEntriesAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ChangeIp(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.ChangeIp(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ChangeIpAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.ChangeIpAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RestartServer(string dnsServerType) {
            return base.Channel.RestartServer(dnsServerType);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RestartServerAsync(string dnsServerType) {
            return base.Channel.RestartServerAsync(dnsServerType);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ReloadZone(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.ReloadZone(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ReloadZoneAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.ReloadZoneAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsResultPDto DnsZoneExists(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.DnsZoneExists(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsResultPDto> DnsZoneExistsAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.DnsZoneExistsAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsResultPDto DnsRecordExists(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.DnsRecordExists(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsResultPDto> DnsRecordExistsAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.DnsRecordExistsAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateGeneralRecord(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.CreateGeneralRecord(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateGeneralRecordAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.CreateGeneralRecordAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateSecondaryZone(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.CreateSecondaryZone(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateSecondaryZoneAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.CreateSecondaryZoneAsync(dnsManager);
        }
        
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSecondaryZone(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.DeleteSecondaryZone(dnsManager);
        }
        
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSecondaryZoneAsync(BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto dnsManager) {
            return base.Channel.DeleteSecondaryZoneAsync(dnsManager);
        }
    }
}
