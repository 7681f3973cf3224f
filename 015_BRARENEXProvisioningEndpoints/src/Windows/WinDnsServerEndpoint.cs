using System;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using BRARENEX.Provisioning.Endpoints.DnsServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Every operation here is empty: the mutating and query methods all return null and never
    /// touch a server, so callers must treat a null result as "not performed" rather than as
    /// success or an empty answer.
    /// </summary>
    public class WinDnsServerEndpoint : IDnsServerEndpoint, IDisposable
    {
        #region Properties

        /// <summary>
        /// Never assigned anywhere in this class, so it stays null; nothing here opens or closes a
        /// client.
        /// </summary>
        private DnsServerServiceClient DnsServerServiceClient;

        #endregion

        #region IDnsServerEndpoint Members

        /// <summary>
        /// Stores nothing from serviceDetail, so calling it has no effect on later operations.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }

        public StatusPDto CreateDnsZone(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto UpdateDnsZone(DnsServerPDto dnsManager)
        {
            return null;
        }

        public DnsServerPDto GetDnsZoneStructure(DnsServerPDto dnsManager)
        {
            return null;
        }

        public DnsResultPDto GetDnsZone(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto CreateZoneFromText(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto DeleteDnsZone(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto CreateMailEntries(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto DeleteMailEntries(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto UpdateDnsRecord(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto CreateDbEntries(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto DeleteDbEntries(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto ChangeIp(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto RestartServer(string dnsServerType)
        {
            return null;
        }

        public StatusPDto ReloadZone(DnsServerPDto dnsManager)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than a negative result, so a caller cannot distinguish "zone absent"
        /// from "not checked".
        /// </summary>
        public DnsResultPDto DnsZoneExists(DnsServerPDto dnsManager)
        {
            return null;
        }

        public DnsResultPDto DnsRecordExists(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto CreateGeneralRecord(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto CreateSecondaryZone(DnsServerPDto dnsManager)
        {
            return null;
        }

        public StatusPDto DeleteSecondaryZone(DnsServerPDto dnsManager)
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Releases nothing, because this class never acquires a client or any other resource.
        /// </summary>
        public void Dispose()
        {
        }

        #region IDnsServerEndpoint Members

        /// <summary>
        /// Returns null instead of default settings, so callers reading fields from the result must
        /// check for null first.
        /// </summary>
        public DnsServerSettingsPDto GetDnsServerInfo()
        {
            return null;
        }

        public StatusPDto SaveDnsServerSettings(DnsServerSettingsPDto dnsServerSettings)
        {
            return null;
        }

        #endregion
    }
}
