using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using BRARENEX.Provisioning.Endpoints.Linux;
using Xunit;

namespace BRARENEX.Tests.Provisioning
{
    /// <summary>
    /// LinDnsServerEndpoint against a Linux agent stand-in of the test's own: an HTTP listener on
    /// 127.0.0.1 that keeps the packets it receives and answers each with the DNS script's
    /// "Successful".
    /// </summary>
    public class LinDnsServerEndpointTests
    {
        private const string Server = "ns1.nameserver.example";

        [Fact]
        public void CreateDnsZone_SendsTheZoneInBindForm_AndAnAddKeepsTheRecordsAlreadySent()
        {
            string zone = "zone-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".example";
            string fileName = zone + "." + Server + ".bind";
            var packets = new List<XElement>();
            try
            {
                StatusPDto created = null, added = null;
                WithAgent(4, packets, address =>
                {
                    var endpoint = new LinDnsServerEndpoint();
                    endpoint.ConnectTo(new ServiceDetailDto { EndPoint = address });
                    created = endpoint.CreateDnsZone(new DnsServerPDto { DnsServerName = Server, DnsZoneName = zone, RecordName = "www", TTL = "300", RecordType = "A", RecordText = "192.0.2.10" });
                    added = endpoint.UpdateDnsZone(new DnsServerPDto { Action = "Add", DnsServerName = Server, DnsZoneName = zone, TTL = "300", RecordType = "MX", RecordPrio = "10", RecordText = "mail." + zone + "." });
                });

                Assert.True(created.IsSucceed);
                Assert.True(added.IsSucceed);
                Assert.Equal(new[] { "sendfile", "runscript", "sendfile", "sendfile" }, packets.Select(p => (string)p.Attribute("name")));
                Assert.Equal("/var/scripts/" + fileName, Param(packets[0], "FilePath"));
                Assert.Equal("/var/scripts/dns.sh --createzone '" + Server + "' '/var/scripts/" + fileName + "'", Param(packets[1], "Script"));

                string[] first = ZoneLines(packets[0]);
                Assert.Equal("$ORIGIN " + zone + ".", first[0]);
                Assert.Equal("$TTL 3600", first[1]);
                Assert.StartsWith("@\tIN\tSOA\t" + Server + ". hostmaster." + zone + ". ( ", first[2]);
                Assert.Equal("@\tIN\tNS\t" + Server + ".", first[3]);
                Assert.Equal("www\t300\tIN\tA\t192.0.2.10", first[4]);
                Assert.Equal(5, first.Length);

                string[] second = ZoneLines(packets[2]);
                Assert.Equal(new[] { "www\t300\tIN\tA\t192.0.2.10", "@\t300\tIN\tMX\t10 mail." + zone + "." }, second.Skip(4));
            }
            finally
            {
                foreach (string dir in new[] { "input", "output" })
                    foreach (string type in new[] { "bind", "pdns" })
                    {
                        string file = Path.Combine(Directory.GetCurrentDirectory(), "templates", dir, zone + "." + Server + "." + type);
                        if (File.Exists(file))
                            File.Delete(file);
                    }
            }
        }

        private static string Param(XElement action, string name)
        {
            return action.Elements("param").Single(p => (string)p.Attribute("name") == name).Value;
        }

        private static string[] ZoneLines(XElement sendFile)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(Param(sendFile, "Content"))).TrimEnd('\n').Split('\n');
        }

        /// <summary>
        /// Runs call against a listener that answers the given number of requests; the action
        /// element of each packet of the dns module goes to packets.
        /// </summary>
        private static void WithAgent(int requests, List<XElement> packets, Action<string> call)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            try
            {
                Task agent = Task.Run(() =>
                {
                    for (int i = 0; i < requests; i++)
                    {
                        HttpListenerContext context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        {
                            XElement module = XElement.Parse(reader.ReadToEnd()).Element("module");
                            if ((string)module.Attribute("name") == "dns")
                                packets.Add(module.Element("action"));
                        }
                        byte[] body = Encoding.UTF8.GetBytes("<packet><result><errcode>0</errcode><data>Successful</data></result></packet>");
                        context.Response.ContentType = "text/xml; charset=utf-8";
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                call("127.0.0.1:" + port);
                agent.Wait();
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
