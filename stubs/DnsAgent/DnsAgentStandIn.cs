// Stand-in for the DNS server provisioning agent (the Windows DNS / BIND agent behind
// IDnsServerService that WinDnsServerEndpoint calls over WCF). It keeps the zones it is told
// about in memory and answers from them; nothing reaches a real DNS server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using BRARENEX.Provisioning.Endpoints.DnsServerService;

namespace BRARENEX.Stubs.DnsAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class DnsAgentStandIn : IDnsServerService
    {
        #region Class Variables

        private readonly Dictionary<string, List<string>> _zones = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Zones

        public StatusPDto CreateDnsZone(DnsServerPDto dnsManager)
        {
            lock (_zones)
            {
                if (_zones.ContainsKey(dnsManager.DnsZoneName))
                    return Status(false, "Zone " + dnsManager.DnsZoneName + " already exists");
                _zones[dnsManager.DnsZoneName] = new List<string>();
                if (!string.IsNullOrEmpty(dnsManager.RecordText))
                    _zones[dnsManager.DnsZoneName].Add(dnsManager.RecordText);
                return Status(true, "Zone created");
            }
        }

        public StatusPDto CreateZoneFromText(DnsServerPDto dnsManager)
        {
            lock (_zones)
            {
                var refused = RefusedRecord(dnsManager.DnsZoneText);
                if (refused != null)
                    return Status(false, refused);
                _zones[dnsManager.DnsZoneName] = (dnsManager.DnsZoneText ?? string.Empty)
                    .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToList();
                return Status(true, "Zone created");
            }
        }

        public StatusPDto CreateSecondaryZone(DnsServerPDto dnsManager) => CreateDnsZone(dnsManager);

        public StatusPDto DeleteDnsZone(DnsServerPDto dnsManager)
        {
            lock (_zones)
                return _zones.Remove(dnsManager.DnsZoneName) ? Status(true, "Zone deleted") : Status(false, "No zone " + dnsManager.DnsZoneName);
        }

        public StatusPDto DeleteSecondaryZone(DnsServerPDto dnsManager) => DeleteDnsZone(dnsManager);

        public DnsServerPDto GetDnsZoneStructure(DnsServerPDto dnsManager)
        {
            lock (_zones)
                return _zones.ContainsKey(dnsManager.DnsZoneName)
                    ? new DnsServerPDto { DnsServerName = dnsManager.DnsServerName, DnsZoneName = dnsManager.DnsZoneName, DnsZoneText = string.Join("\n", _zones[dnsManager.DnsZoneName]) }
                    : null;
        }

        public DnsResultPDto GetDnsZone(DnsServerPDto dnsManager)
        {
            lock (_zones)
            {
                List<string> records;
                if (!_zones.TryGetValue(dnsManager.DnsZoneName, out records))
                    return new DnsResultPDto();
                return new DnsResultPDto
                {
                    ResultText = dnsManager.DnsZoneName,
                    ResourceRecords = records.Select(r => new DnsResourcePDto { RecordText = r }).ToList()
                };
            }
        }

        public DnsResultPDto DnsZoneExists(DnsServerPDto dnsManager)
        {
            lock (_zones)
                return new DnsResultPDto { ResultText = _zones.ContainsKey(dnsManager.DnsZoneName).ToString() };
        }

        public StatusPDto UpdateDnsZone(DnsServerPDto dnsManager) => dnsManager.Action == "Add" ? AddRecord(dnsManager) : RemoveRecord(dnsManager);

        public StatusPDto ChangeIp(DnsServerPDto dnsManager) => Exists(dnsManager) ? Status(true, "IP changed") : Status(false, "No zone " + dnsManager.DnsZoneName);

        public StatusPDto ReloadZone(DnsServerPDto dnsManager) => Exists(dnsManager) ? Status(true, "Zone reloaded") : Status(false, "No zone " + dnsManager.DnsZoneName);

        public StatusPDto RestartServer(string dnsServerType) => Status(true, "Restarted");

        #endregion

        #region Records

        public StatusPDto CreateMailEntries(DnsServerPDto dnsManager) => AddRecord(dnsManager);

        public StatusPDto DeleteMailEntries(DnsServerPDto dnsManager) => RemoveRecord(dnsManager);

        public StatusPDto CreateDbEntries(DnsServerPDto dnsManager) => AddRecord(dnsManager);

        public StatusPDto DeleteDbEntries(DnsServerPDto dnsManager) => RemoveRecord(dnsManager);

        public StatusPDto CreateGeneralRecord(DnsServerPDto dnsManager) => AddRecord(dnsManager);

        public StatusPDto UpdateDnsRecord(DnsServerPDto dnsManager) => AddRecord(dnsManager);

        public DnsResultPDto DnsRecordExists(DnsServerPDto dnsManager)
        {
            lock (_zones)
            {
                List<string> records;
                bool exists = _zones.TryGetValue(dnsManager.DnsZoneName, out records) && records.Contains(dnsManager.RecordText);
                return new DnsResultPDto { ResultText = exists.ToString() };
            }
        }

        private StatusPDto AddRecord(DnsServerPDto dnsManager)
        {
            lock (_zones)
            {
                List<string> records;
                if (!_zones.TryGetValue(dnsManager.DnsZoneName, out records))
                    return Status(false, "No zone " + dnsManager.DnsZoneName);
                if (!records.Contains(dnsManager.RecordText))
                    records.Add(dnsManager.RecordText);
                return Status(true, "Record saved");
            }
        }

        private StatusPDto RemoveRecord(DnsServerPDto dnsManager)
        {
            lock (_zones)
            {
                List<string> records;
                if (!_zones.TryGetValue(dnsManager.DnsZoneName, out records))
                    return Status(false, "No zone " + dnsManager.DnsZoneName);
                records.Remove(dnsManager.RecordText);
                return Status(true, "Record removed");
            }
        }

        private bool Exists(DnsServerPDto dnsManager)
        {
            lock (_zones)
                return _zones.ContainsKey(dnsManager.DnsZoneName);
        }

        private static StatusPDto Status(bool succeed, string message) =>
            new StatusPDto { IsSucceed = succeed, StatusCode = succeed ? ResponseStatus.Success : ResponseStatus.Error, StatusMessage = message };

        #endregion

        #region Task-based operations (the same operations as above)

        public Task<StatusPDto> CreateDnsZoneAsync(DnsServerPDto d) => Task.FromResult(CreateDnsZone(d));
        public Task<StatusPDto> UpdateDnsZoneAsync(DnsServerPDto d) => Task.FromResult(UpdateDnsZone(d));
        public Task<DnsServerPDto> GetDnsZoneStructureAsync(DnsServerPDto d) => Task.FromResult(GetDnsZoneStructure(d));
        public Task<DnsResultPDto> GetDnsZoneAsync(DnsServerPDto d) => Task.FromResult(GetDnsZone(d));
        public Task<StatusPDto> CreateZoneFromTextAsync(DnsServerPDto d) => Task.FromResult(CreateZoneFromText(d));
        public Task<StatusPDto> DeleteDnsZoneAsync(DnsServerPDto d) => Task.FromResult(DeleteDnsZone(d));
        public Task<StatusPDto> CreateMailEntriesAsync(DnsServerPDto d) => Task.FromResult(CreateMailEntries(d));
        public Task<StatusPDto> DeleteMailEntriesAsync(DnsServerPDto d) => Task.FromResult(DeleteMailEntries(d));
        public Task<StatusPDto> UpdateDnsRecordAsync(DnsServerPDto d) => Task.FromResult(UpdateDnsRecord(d));
        public Task<StatusPDto> CreateDbEntriesAsync(DnsServerPDto d) => Task.FromResult(CreateDbEntries(d));
        public Task<StatusPDto> DeleteDbEntriesAsync(DnsServerPDto d) => Task.FromResult(DeleteDbEntries(d));
        public Task<StatusPDto> ChangeIpAsync(DnsServerPDto d) => Task.FromResult(ChangeIp(d));
        public Task<StatusPDto> RestartServerAsync(string dnsServerType) => Task.FromResult(RestartServer(dnsServerType));
        public Task<StatusPDto> ReloadZoneAsync(DnsServerPDto d) => Task.FromResult(ReloadZone(d));
        public Task<DnsResultPDto> DnsZoneExistsAsync(DnsServerPDto d) => Task.FromResult(DnsZoneExists(d));
        public Task<DnsResultPDto> DnsRecordExistsAsync(DnsServerPDto d) => Task.FromResult(DnsRecordExists(d));
        public Task<StatusPDto> CreateGeneralRecordAsync(DnsServerPDto d) => Task.FromResult(CreateGeneralRecord(d));
        public Task<StatusPDto> CreateSecondaryZoneAsync(DnsServerPDto d) => Task.FromResult(CreateSecondaryZone(d));
        public Task<StatusPDto> DeleteSecondaryZoneAsync(DnsServerPDto d) => Task.FromResult(DeleteSecondaryZone(d));

        #endregion
    }
}
