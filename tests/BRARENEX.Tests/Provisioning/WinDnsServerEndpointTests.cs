using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using BRARENEX.Provisioning.Endpoints.DnsServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.Windows;
using BRARENEX.Stubs.DnsAgent;
using Xunit;

namespace BRARENEX.Tests.Provisioning
{
    /// <summary>
    /// Drives WinDnsServerEndpoint over WCF against the DNS agent stand-in hosted on 127.0.0.1
    /// with the binding and service path the endpoint uses.
    /// </summary>
    public class WinDnsServerEndpointTests
    {
        [Fact]
        public void CreateDnsZone_ThenGetDnsZone_ReadsBackTheZoneTheEndpointCreated()
        {
            int port = FreePort();
            string hostAddress = "http://127.0.0.1:" + port;
            var host = new ServiceHost(new DnsAgentStandIn(), new Uri(hostAddress));
            host.AddServiceEndpoint(typeof(IDnsServerService), BindingHelper.GetBinding(), hostAddress + ServicePathConstants.DnsServerEndpointService);
            host.Open();
            try
            {
                using (var endpoint = new WinDnsServerEndpoint())
                {
                    endpoint.ConnectTo(new ServiceDetailDto { HostAddress = hostAddress });

                    StatusPDto created = endpoint.CreateDnsZone(new DnsServerPDto { DnsServerName = "ns1", DnsZoneName = "zone-one.example", RecordText = "zone-one.example. 3600 IN NS ns1.zone-one.example." });
                    DnsResultPDto zone = endpoint.GetDnsZone(new DnsServerPDto { DnsServerName = "ns1", DnsZoneName = "zone-one.example" });

                    Assert.True(created.IsSucceed);
                    Assert.Equal(ResponseStatus.Success, created.StatusCode);
                    Assert.Equal("zone-one.example", zone.ResultText);
                    Assert.Equal("zone-one.example. 3600 IN NS ns1.zone-one.example.", zone.ResourceRecords.Single().RecordText);
                }
            }
            finally
            {
                host.Close();
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
