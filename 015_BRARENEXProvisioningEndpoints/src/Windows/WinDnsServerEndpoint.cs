/*
 * Sends DNS provisioning requests to a remote agent over WCF and hands back the agent's replies.
 * ConnectTo must run first: it builds the single client that every forwarding method reads, and a
 * call made before it dereferences a null field and throws NullReferenceException. Each operation
 * passes its argument through unchanged and adds no checks, retries or translation of results.
 * Dispose closes that same client. The two settings members never touch the client, so they work
 * without ConnectTo.
 */
using System;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using BRARENEX.Provisioning.Endpoints.DnsServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Windows implementation of the endpoint: each operation is sent to the DNS server agent
    /// through its WCF client, and the agent's answer is returned as it comes. Members the Windows
    /// agent has no operation for (server settings, Linux-only features) return null.
    /// </summary>
    public class WinDnsServerEndpoint : IDnsServerEndpoint, IDisposable
    {
        #region Properties

        /// <summary>
        /// The agent's client: created by ConnectTo, closed by Dispose.
        /// </summary>
        private DnsServerServiceClient DnsServerServiceClient;

        #endregion

        #region IDnsServerEndpoint Members

        /// <summary>
        /// Creates the client for the agent at the service detail's host address.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            // No separator is inserted between HostAddress and the path constant, so the two
            // strings must join into a valid absolute URI, or EndpointAddress throws. A second
            // call replaces the field without closing the earlier client.
            DnsServerServiceClient = new DnsServerServiceClient(BindingHelper.GetBinding(),
                new EndpointAddress(serviceDetail.HostAddress + ServicePathConstants.DnsServerEndpointService));
        }

        public StatusPDto CreateDnsZone(DnsServerPDto dnsManager)
        {
            // Like every forwarding method below, this blocks until the agent replies. Faults and
            // communication errors from the WCF client reach the caller unhandled.
            return DnsServerServiceClient.CreateDnsZone(dnsManager);
        }

        public StatusPDto UpdateDnsZone(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.UpdateDnsZone(dnsManager);
        }

        public DnsServerPDto GetDnsZoneStructure(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.GetDnsZoneStructure(dnsManager);
        }

        public DnsResultPDto GetDnsZone(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.GetDnsZone(dnsManager);
        }

        /// <summary>
        /// The DTO goes to the agent exactly as given; any zone text it carries is not parsed or
        /// validated here.
        /// </summary>
        public StatusPDto CreateZoneFromText(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.CreateZoneFromText(dnsManager);
        }

        public StatusPDto DeleteDnsZone(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.DeleteDnsZone(dnsManager);
        }

        public StatusPDto CreateMailEntries(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.CreateMailEntries(dnsManager);
        }

        public StatusPDto DeleteMailEntries(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.DeleteMailEntries(dnsManager);
        }

        public StatusPDto UpdateDnsRecord(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.UpdateDnsRecord(dnsManager);
        }

        public StatusPDto CreateDbEntries(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.CreateDbEntries(dnsManager);
        }

        public StatusPDto DeleteDbEntries(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.DeleteDbEntries(dnsManager);
        }

        public StatusPDto ChangeIp(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.ChangeIp(dnsManager);
        }

        /// <summary>
        /// Unlike the other operations, this one takes a plain string rather than the DTO and
        /// forwards it unchanged.
        /// </summary>
        public StatusPDto RestartServer(string dnsServerType)
        {
            return DnsServerServiceClient.RestartServer(dnsServerType);
        }

        public StatusPDto ReloadZone(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.ReloadZone(dnsManager);
        }

        /// <summary>
        /// Existence checks return DnsResultPDto rather than StatusPDto, so callers read the answer
        /// from the agent's result object.
        /// </summary>
        public DnsResultPDto DnsZoneExists(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.DnsZoneExists(dnsManager);
        }

        public DnsResultPDto DnsRecordExists(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.DnsRecordExists(dnsManager);
        }

        public StatusPDto CreateGeneralRecord(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.CreateGeneralRecord(dnsManager);
        }

        public StatusPDto CreateSecondaryZone(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.CreateSecondaryZone(dnsManager);
        }

        public StatusPDto DeleteSecondaryZone(DnsServerPDto dnsManager)
        {
            return DnsServerServiceClient.DeleteSecondaryZone(dnsManager);
        }

        #endregion

        /// <summary>
        /// Closes the client, if ConnectTo opened one.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // The null check covers Dispose being called without ConnectTo, and the state
                // check skips a client that is already closed.
                if (DnsServerServiceClient != null && DnsServerServiceClient.State != CommunicationState.Closed)
                {
                    DnsServerServiceClient.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        #region IDnsServerEndpoint Members

        public DnsServerSettingsPDto GetDnsServerInfo()
        {
            // Returns null without contacting the agent, so callers must handle a null settings
            // object.
            return null;
        }

        public StatusPDto SaveDnsServerSettings(DnsServerSettingsPDto dnsServerSettings)
        {
            // Nothing is sent and no status is produced, so callers get null rather than a failure
            // status.
            return null;
        }

        #endregion
    }
}
