/*
 * Declares the contract for a DNS server endpoint: ConnectTo receives a ServiceDetailDto, then
 * members manage primary and secondary zones, mail and database entries and individual records,
 * and restart or reload the server. Most members take a DnsServerPDto and return a StatusPDto. It
 * extends IDisposable, so the creator owns disposal.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using System;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    public interface IDnsServerEndpoint : IDisposable
    {
        void ConnectTo(ServiceDetailDto serviceDetail);


        StatusPDto CreateDnsZone(DnsServerPDto dnsManager);
        StatusPDto UpdateDnsZone(DnsServerPDto dnsManager);
        DnsServerPDto GetDnsZoneStructure(DnsServerPDto dnsManager);
        DnsResultPDto GetDnsZone(DnsServerPDto dnsManager);
        StatusPDto CreateZoneFromText(DnsServerPDto dnsManager);
        StatusPDto DeleteDnsZone(DnsServerPDto dnsManager);
        StatusPDto CreateMailEntries(DnsServerPDto dnsManager);
        StatusPDto DeleteMailEntries(DnsServerPDto dnsManager);
        StatusPDto UpdateDnsRecord(DnsServerPDto dnsManager);
        StatusPDto CreateDbEntries(DnsServerPDto dnsManager);
        StatusPDto DeleteDbEntries(DnsServerPDto dnsManager);
        StatusPDto ChangeIp(DnsServerPDto dnsManager);
        /// <summary>
        /// RestartServer takes only a server-type string, not a DnsServerPDto.
        /// </summary>
        StatusPDto RestartServer(string dnsServerType);
        StatusPDto ReloadZone(DnsServerPDto dnsManager);
        /// <summary>
        /// The existence checks return DnsResultPDto rather than StatusPDto.
        /// </summary>
        DnsResultPDto DnsZoneExists(DnsServerPDto dnsManager);
        DnsResultPDto DnsRecordExists(DnsServerPDto dnsManager);
        StatusPDto CreateGeneralRecord(DnsServerPDto dnsManager);

        StatusPDto CreateSecondaryZone(DnsServerPDto dnsManager);
        StatusPDto DeleteSecondaryZone(DnsServerPDto dnsManager);

        /// <summary>
        /// Takes no argument and returns the same DTO type that SaveDnsServerSettings accepts, so
        /// settings can be read and saved back.
        /// </summary>
        DnsServerSettingsPDto GetDnsServerInfo();

        StatusPDto SaveDnsServerSettings(DnsServerSettingsPDto dnsServerSettings);
    }
}
