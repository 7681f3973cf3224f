using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Xunit;
using Path = System.IO.Path;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// A server path browsed through the io routes (IOController): a folder under a virtualization
    /// role's server, the drives of the back end's machine, and the paths refused.
    /// </summary>
    public class IORoutesTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "brarenex-browse-" + Guid.NewGuid().ToString("N"));
        private readonly HostingServer _server = new HostingServer();
        private readonly int _serverRoleId;

        public IORoutesTests()
        {
            Directory.CreateDirectory(Path.Combine(_root, "images"));
            File.WriteAllText(Path.Combine(_root, "disk.vhdx"), "disk");
            _serverRoleId = _server.AddRole(7, new VirtualizationServerRole { VirtualMachineRootPath = _root });
            // the account the server is reached with, kept as the panel gives it
            HostingServer.Sql(@"UPDATE ""servers"" SET ""username"" = 'administrator', ""userpassword"" = 'secret' WHERE ""serverid"" = " + _server.ServerId);
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(_root, true);
        }

        [Fact]
        public async Task A_folder_of_a_server_roles_server_is_listed_folders_first()
        {
            var files = await _server.Ok(HttpMethod.Get, "io?FreeSearch=serverrole:" + _serverRoleId + "&SkipFolders=false&SkipFiles=false&Path=" + Uri.EscapeDataString(_root));
            Assert.Equal(new[] { "images:True", "disk.vhdx:False" }, files.Select(f => (string)f["Name"] + ":" + (bool)f["IsDir"]));
        }

        [Fact]
        public async Task A_missing_folder_is_forbidden_a_path_without_a_role_refused_and_without_one_the_drives_are_listed()
        {
            Assert.Equal(HttpStatusCode.Forbidden, (await _server.Send(HttpMethod.Get, "io?FreeSearch=serverrole:" + _serverRoleId + "&Path=" + Uri.EscapeDataString(Path.Combine(_root, "none")))).Status);
            Assert.Equal(HttpStatusCode.InternalServerError, (await _server.Send(HttpMethod.Get, "io?Path=" + Uri.EscapeDataString(_root))).Status);
            Assert.Contains("/", (await _server.Ok(HttpMethod.Get, "io?FreeSearch=")).Select(d => (string)d["Name"]));
        }
    }
}
