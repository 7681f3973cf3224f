namespace BRARENEX.Provisioning.Endpoints.DnsServerService
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System;
    using System.Threading.Tasks;
    using BRARENEX.Common.Provisioning.Dtos.DnsServer;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="DnsServerService.IDnsServerService")]
    public interface IDnsServerService
    {
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/CreateDnsZone", ReplyAction="http://tempuri.org/IDnsServerService/CreateDnsZoneResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateDnsZone(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/CreateDnsZone", ReplyAction="http://tempuri.org/IDnsServerService/CreateDnsZoneResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateDnsZoneAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/UpdateDnsZone", ReplyAction="http://tempuri.org/IDnsServerService/UpdateDnsZoneResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateDnsZone(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/UpdateDnsZone", ReplyAction="http://tempuri.org/IDnsServerService/UpdateDnsZoneResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateDnsZoneAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/GetDnsZoneStructure", ReplyAction="http://tempuri.org/IDnsServerService/GetDnsZoneStructureResponse")]
        BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto GetDnsZoneStructure(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/GetDnsZoneStructure", ReplyAction="http://tempuri.org/IDnsServerService/GetDnsZoneStructureResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsServerPDto> GetDnsZoneStructureAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/GetDnsZone", ReplyAction="http://tempuri.org/IDnsServerService/GetDnsZoneResponse")]
        BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsResultPDto GetDnsZone(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/GetDnsZone", ReplyAction="http://tempuri.org/IDnsServerService/GetDnsZoneResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsResultPDto> GetDnsZoneAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/CreateZoneFromText", ReplyAction="http://tempuri.org/IDnsServerService/CreateZoneFromTextResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateZoneFromText(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/CreateZoneFromText", ReplyAction="http://tempuri.org/IDnsServerService/CreateZoneFromTextResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateZoneFromTextAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/DeleteDnsZone", ReplyAction="http://tempuri.org/IDnsServerService/DeleteDnsZoneResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteDnsZone(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/DeleteDnsZone", ReplyAction="http://tempuri.org/IDnsServerService/DeleteDnsZoneResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteDnsZoneAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/CreateMailEntries", ReplyAction="http://tempuri.org/IDnsServerService/CreateMailEntriesResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateMailEntries(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/CreateMailEntries", ReplyAction="http://tempuri.org/IDnsServerService/CreateMailEntriesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateMailEntriesAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/DeleteMailEntries", ReplyAction="http://tempuri.org/IDnsServerService/DeleteMailEntriesResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteMailEntries(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/DeleteMailEntries", ReplyAction="http://tempuri.org/IDnsServerService/DeleteMailEntriesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteMailEntriesAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/UpdateDnsRecord", ReplyAction="http://tempuri.org/IDnsServerService/UpdateDnsRecordResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateDnsRecord(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/UpdateDnsRecord", ReplyAction="http://tempuri.org/IDnsServerService/UpdateDnsRecordResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateDnsRecordAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/CreateDbEntries", ReplyAction="http://tempuri.org/IDnsServerService/CreateDbEntriesResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateDbEntries(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/CreateDbEntries", ReplyAction="http://tempuri.org/IDnsServerService/CreateDbEntriesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateDbEntriesAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/DeleteDbEntries", ReplyAction="http://tempuri.org/IDnsServerService/DeleteDbEntriesResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteDbEntries(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/DeleteDbEntries", ReplyAction="http://tempuri.org/IDnsServerService/DeleteDbEntriesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteDbEntriesAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/ChangeIp", ReplyAction="http://tempuri.org/IDnsServerService/ChangeIpResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto ChangeIp(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/ChangeIp", ReplyAction="http://tempuri.org/IDnsServerService/ChangeIpResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ChangeIpAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/RestartServer", ReplyAction="http://tempuri.org/IDnsServerService/RestartServerResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RestartServer(string dnsServerType);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/RestartServer", ReplyAction="http://tempuri.org/IDnsServerService/RestartServerResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RestartServerAsync(string dnsServerType);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/ReloadZone", ReplyAction="http://tempuri.org/IDnsServerService/ReloadZoneResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto ReloadZone(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/ReloadZone", ReplyAction="http://tempuri.org/IDnsServerService/ReloadZoneResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ReloadZoneAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/DnsZoneExists", ReplyAction="http://tempuri.org/IDnsServerService/DnsZoneExistsResponse")]
        BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsResultPDto DnsZoneExists(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/DnsZoneExists", ReplyAction="http://tempuri.org/IDnsServerService/DnsZoneExistsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsResultPDto> DnsZoneExistsAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/DnsRecordExists", ReplyAction="http://tempuri.org/IDnsServerService/DnsRecordExistsResponse")]
        BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsResultPDto DnsRecordExists(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/DnsRecordExists", ReplyAction="http://tempuri.org/IDnsServerService/DnsRecordExistsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.DnsServer.DnsResultPDto> DnsRecordExistsAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/CreateGeneralRecord", ReplyAction="http://tempuri.org/IDnsServerService/CreateGeneralRecordResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateGeneralRecord(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/CreateGeneralRecord", ReplyAction="http://tempuri.org/IDnsServerService/CreateGeneralRecordResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateGeneralRecordAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/CreateSecondaryZone", ReplyAction="http://tempuri.org/IDnsServerService/CreateSecondaryZoneResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateSecondaryZone(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/CreateSecondaryZone", ReplyAction="http://tempuri.org/IDnsServerService/CreateSecondaryZoneResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateSecondaryZoneAsync(DnsServerPDto dnsManager);
        
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/DeleteSecondaryZone", ReplyAction="http://tempuri.org/IDnsServerService/DeleteSecondaryZoneResponse")]
        [ServiceKnownTypeAttribute(typeof(DnsServerPDto))]
        [ServiceKnownTypeAttribute(typeof(DnsResultPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteSecondaryZone(DnsServerPDto dnsManager);
        [OperationContractAttribute(Action="http://tempuri.org/IDnsServerService/DeleteSecondaryZone", ReplyAction="http://tempuri.org/IDnsServerService/DeleteSecondaryZoneResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteSecondaryZoneAsync(DnsServerPDto dnsManager);
    }
}
