using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Common.Constants;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.ServerRoles;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The role setup scripts run on a managed server ("servers/{serverId}/scripts"), its restart and what the
    /// role pages read from it. A script answers with its result code; an unreachable server with ErrorServerUnavailableCode.
    /// </summary>
    public partial class VmServiceClient
    {
        #region Role scripts

        public string RunPowershellScriptByScriptName(int serverId, string scriptName, string[] arguments)
        {
            return RunPowershellScriptByScriptNameWithTimeout(serverId, scriptName, arguments, 0);
        }

        public string RunPowershellScriptByScriptNameWithTimeout(int serverId, string scriptName, string[] arguments, int timeout)
        {
            return RunScript(serverId, new ServerScriptModel { ScriptName = scriptName, Arguments = arguments, Timeout = timeout });
        }

        public string RunPowershellScript(int serverId, string script)
        {
            return RunScript(serverId, new ServerScriptModel { Script = script });
        }

        public Task RestartServerAsync(int serverId)
        {
            return Task.Run(() => SendStatus<ServerScriptModel>(HttpMethod.Put, new HcUriBuilder(APIUrl, "servers/" + serverId + "/restart")));
        }

        /// <summary>
        /// The server's detail; a server holds no cloud project, so ProjectConfigId stays 0.
        /// </summary>
        public VirtualMachineConfigurationModel GetVirtualMachineConfigurationDetails(int serverId)
        {
            return SendStatus<VirtualMachineConfigurationModel>(HttpMethod.Get, new HcUriBuilder(APIUrl, "servers/" + serverId));
        }

        /// <summary>
        /// Sets the website's addresses, host names and bindings (each a quoted list) in the server's site ini file.
        /// </summary>
        public string EditWebSiteKeyInIniFile(int serverId, string webSiteName, string ipAddresses, string hostNames, string bindings)
        {
            return RunScript(serverId, new ServerScriptModel { ScriptName = "Windows_EditWebSiteKey.ps1", Arguments = new[] { webSiteName, ipAddresses, hostNames, bindings } });
        }

        public IList<IISSite> GetSiteNames(int serverId, string ftpBaseDirectory)
        {
            var answer = SendStatus<ServerScriptModel>(HttpMethod.Post, new HcUriBuilder(APIUrl, "servers/" + serverId + "/scripts"), new ServerScriptModel { ScriptName = "Windows_GetSiteNames.ps1", Arguments = new[] { ftpBaseDirectory } });
            return answer.IsSuccess ? answer.Sites : null;
        }

        private string RunScript(int serverId, ServerScriptModel script)
        {
            var answer = SendStatus<ServerScriptModel>(HttpMethod.Post, new HcUriBuilder(APIUrl, "servers/" + serverId + "/scripts"), script);
            return answer.IsSuccess ? answer.Result : CommonConstants.ErrorServerUnavailableCode;
        }

        #endregion
    }
}
