using System.Collections.Generic;
using System.Net.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models.Databases;
using BRARENEX.Web.Models.ServerRoles;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The connection checks of the database server instances a database role adds.
    /// </summary>
    public partial class DatabaseServiceClient
    {
        /// <summary>
        /// SuccessCode when the instance (a MySQL one unless sqlServer) answers with the admin's login, else the check's error code
        /// (AuthenticationFailedCode, ErrorServerUnavailableCode…).
        /// </summary>
        public string InitializeOrTestConnectionForSqlServer(string ipAddress, string port, string adminName, string adminPassword, string serverName, string serverId, string roleId, bool sqlServer)
        {
            var check = new ServersServiceClient().CheckDatabaseServerConnectivity(new DatabaseBaseModel { ServerId = System.Convert.ToInt32(serverId), RoleId = System.Convert.ToInt32(roleId), Provider = sqlServer ? ProviderName.MSSSQLServer : ProviderName.MySql, IpAddress = ipAddress, Port = port, AdminName = adminName, AdminPassword = adminPassword, ServerName = serverName });
            if (check != null && check.IsConnected)
                return CommonConstants.SuccessCode;
            return check == null || string.IsNullOrEmpty(check.ErrorCode) ? CommonConstants.ErrorServerUnavailableCode : check.ErrorCode;
        }

        /// <summary>
        /// The linked servers of the server's SQL instance, as its admin sees them.
        /// </summary>
        public IList<DatabaseServerInstance> GetAllLinkedServers(int serverId, string adminName, string adminPassword, int providerType)
        {
            var answer = ServiceClient.PostAsJsonAsync(GetServiceBaseUrl() + "servers/" + serverId + "/linked-servers", new { adminName, adminPassword, providerType }).Result;
            return answer.IsSuccessStatusCode ? answer.Content.ReadAsAsync<List<DatabaseServerInstance>>().Result : new List<DatabaseServerInstance>();
        }
    }
}
