using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Web.Common.ServiceClients;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The hypervisor servers the add-machine page picks its default from, read through ProvidersServiceClient from a
    /// listener standing in for the back end's servers route (the servers of the VM role).
    /// </summary>
    public class HypervisorServersTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_hypervisor_servers_are_the_servers_of_the_vm_role_a_windows_one_hyper_v()
        {
            var requests = new List<string>();
            List<BRARENEX.Web.Models.Virtualization.HypervisorServerModel> servers;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    requests.Add(context.Request.Url.AbsolutePath + " " + context.Request.QueryString["ServerRole"]);
                    var body = Encoding.UTF8.GetBytes("{\"Servers\":[{\"ServerId\":4,\"Platform\":\"windows\"},{\"ServerId\":9,\"Platform\":\"linux\"}],\"TotalRecords\":2}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });

                servers = new ProvidersServiceClient().AllHypervisorServers();
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("/servers VM", requests[0]);
            Assert.Equal(new[] { 4, 9 }, servers.ConvertAll(s => s.ServerId));
            Assert.Equal(new[] { 1, 2 }, servers.ConvertAll(s => s.TypeId));
        }
    }
}
