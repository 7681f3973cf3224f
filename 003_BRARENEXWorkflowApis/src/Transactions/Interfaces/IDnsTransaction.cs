/*
 * Declares DNS operations: reseller name-server settings, DNS zones on a primary server plus up to
 * three more server roles, mail records, and IP changes. Zone methods take server role DTOs the
 * caller has already resolved, not role ids. DnsServerRole is aliased to the ServerRoles model
 * type, so that name refers to the model type even though the provisioning DnsServer namespace is
 * also imported.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using BRARENEX.Workflow.Apis.Models.Dns;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using DnsServerRole = BRARENEX.Workflow.Apis.Models.ServerRoles.DnsServerRole;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IDnsTransaction
    {
        ResellerDnsDto AddResellerNsSettings(ResellerDnsDto input);
        ResellerDnsDto GetResellerNsSettings(int ownerId);
        ResellerDnsDto UpdateResellerNsSettings(ResellerDnsDto input);
        StatusDto DeleteResellerNsSettings(int apiUserId, int resellerDnsId);
        DnsResultDto CheckDnsZoneExistence(int serverId, string dnsServerType, string dnsZoneName, string dnsPath, string simpleDnsPath);
        /// <summary>
        /// Takes the primary role and three more role DTOs; mailEnabled and webEnabled default to
        /// false, and mailServerIp defaults to an empty string.
        /// </summary>
        DnsZoneDto AddDnsZone(DnsZoneDto input, ServerRoleDto serverRoleDetails, ServerRoleDto secondaryDnsServerDetails, ServerRoleDto thirdDnsServerDetails, ServerRoleDto fourthDnsServerDetails, bool mailEnabled = false, bool webEnabled = false, string mailServerIp = "");
        DnsZoneDto GetDnsZoneDetails(int dnsServerId);
        UpdateDnsZoneDto GetDNsZoneFile(int ownerId, string dnsZoneName, ServerRoleDto serverRoleDetails);
        DnsZoneDto UpdateDnsZone(DnsZoneDto dnsZoneDetails, UpdateDnsZoneDto input, ServerRoleDto serverRoleDetails);
        StatusDto DeleteDnsZone(int apiUserId, DnsZoneDto dnsZoneDetails, ServerRoleDto serverRoleDetails, ServerRoleDto secondaryDnsServerDetails, ServerRoleDto thirdDnsServerDetails, ServerRoleDto fourthDnsServerDetails);
        DnsZonesDto ListAllDnsZones(DnsZoneSearchDto searchDto);
        /// <summary>
        /// dnsServerPDto is passed by ref, so the call can hand back a filled DnsServerPDto, the
        /// type CreateMailEntries and DeleteMailEntries take; spamexpertsMXRecords defaults to an
        /// empty string.
        /// </summary>
        StatusDto LoadMailDnsRecords(int serverId, string domainName, string mailDomainIp, DnsServerRole dnsServerRoleDetails, ref DnsServerPDto dnsServerPDto, string spamexpertsMXRecords = "");
        DnsZoneDto CreateMailEntries(int serverId, DnsServerPDto dnsServerPDto);
        StatusDto DeleteMailEntries(int serverId, DnsServerPDto dnsServerPDto);
        /// <summary>
        /// Also takes dnsServerPDto by ref and spamexpertsMXRecords with an empty default, but
        /// takes a DNS server IP where LoadMailDnsRecords takes a server id.
        /// </summary>
        StatusDto GetMxDnsRecords(string domainName, string dnsServerIp, DnsServerRole dnsServerRoleDetails, ref DnsServerPDto dnsServerPDto, string spamexpertsMXRecords="");
        StatusDto ChangeIp(int serverId, DnsServerPDto inputPDto);
        StatusDto CreateDnsZoneRbx(int serverId, short skipZoneFileCreation, bool ipBased, string dnsType, string dnsPath, string simpleDnsExePath, string domainName, string domainIpAddress, string secondaryDnsServers);
        StatusDto IsdnsZoneNameAvailable(string dnsZoneName);

        /// <summary>
        /// Takes both the new and the old IP address, and whether the site is name based.
        /// </summary>
        StatusDto UpdateDnsIp(int ownerId, int webserverId, int dnsServerId, string websiteName, string newIpAddress, string oldIpAddress, DnsServerRole dnsServerRoleSettings, bool nameBased);
    }
}
