using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Endpoints.Linux;
using Xunit;

namespace BRARENEX.Tests.Provisioning
{
    /// <summary>
    /// LinuxBase against a Linux agent stand-in of the test's own: an HTTP listener on 127.0.0.1
    /// that keeps the packet it receives and answers with a fixed reply.
    /// </summary>
    public class LinuxBaseTests
    {
        [Fact]
        public void ExecuteLinuxCommand_PostsThePacketOfItsParams_AndGetResultReadsASuccessfulAnswer()
        {
            const string answer = "<packet><result><errcode>0</errcode><errtext>zone created</errtext><data><zone>zone-one.example</zone></data></result></packet>";
            var linux = new LinuxBase();
            var parameters = new List<PacketParam> { new PacketParam("ZoneName", "Zone-One.example"), new PacketParam("Password", "S3cret", true) };

            string received = null;
            string reply = WithAgent(answer, address => linux.ExecuteLinuxCommand("dns", "createzone", parameters, address), body => received = body);
            StatusPDto status = linux.GetResult(reply);

            XElement action = XElement.Parse(received).Element("module").Element("action");
            Assert.Equal("dns", (string)XElement.Parse(received).Element("module").Attribute("name"));
            Assert.Equal("createzone", (string)action.Attribute("name"));
            Assert.Collection(action.Elements("param"),
                p => { Assert.Equal("ZoneName", (string)p.Attribute("name")); Assert.Equal("false", (string)p.Attribute("casesensitive")); Assert.Equal("Zone-One.example", p.Value); },
                p => { Assert.Equal("Password", (string)p.Attribute("name")); Assert.Equal("true", (string)p.Attribute("casesensitive")); Assert.Equal("S3cret", p.Value); });
            Assert.True(status.IsSucceed);
            Assert.Equal(ResponseStatus.Success, status.StatusCode);
            Assert.Equal("zone created", status.StatusMessage);
            Assert.Equal("<zone>zone-one.example</zone>", status.StatusResult);
        }

        [Fact]
        public void GetResult_OfAnAnswerWithAnErrorCode_IsAFailureCarryingTheAgentsMessage()
        {
            const string answer = "<packet><result><errcode>17</errcode><errtext>zone exists</errtext></result></packet>";
            var linux = new LinuxBase();

            string reply = WithAgent(answer, address => linux.ExecuteLinuxCommand("dns", "createzone", new List<PacketParam>(), address), body => { });
            StatusPDto status = linux.GetResult(reply);

            Assert.False(status.IsSucceed);
            Assert.Equal(ResponseStatus.Error, status.StatusCode);
            Assert.Equal("zone exists", status.StatusMessage);
        }

        [Fact]
        public void ExecuteLinuxCommand_WithReturnXPath_ReturnsThatNodeOfTheAnswer()
        {
            const string answer = "<packet><result><errcode>0</errcode><data><zone>zone-one.example</zone></data></result></packet>";
            var linux = new LinuxBase();

            string zone = WithAgent(answer, address => linux.ExecuteLinuxCommand("dns", "getzone", new List<PacketParam>(), address, "//data/zone"), body => { });

            Assert.Equal("zone-one.example", zone);
        }

        /// <summary>
        /// Runs call against a listener that answers one request with the given answer; the
        /// request body goes to onPacket.
        /// </summary>
        private static string WithAgent(string answer, System.Func<string, string> call, System.Action<string> onPacket)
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
                    HttpListenerContext context = listener.GetContext();
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        onPacket(reader.ReadToEnd());
                    byte[] body = Encoding.UTF8.GetBytes(answer);
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                string reply = call("127.0.0.1:" + port);
                agent.Wait();
                return reply;
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
