namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's Exchange server calls (ExchangeServerController, prefix
    /// "exchange-server"). A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class ExchangeServerController
    {
        public const string CheckExchangeServerConnectivity = "exchange-server/connect";
        public const string GetExchangeDomainControllers = "exchange-server/domaincontrollers";
        public const string GetExchangeServers = "exchange-server/servers";
        public const string GetExchangePublicFolderServers = "exchange-server/public-folder-servers";
        public const string GetExchangeServersByRole = "exchange-server/{serverRoleId}/servers";
        public const string GetExchangeMbxServers = "exchange-server/{serverRoleId}/mbx-servers";
        public const string GetExchangeCasServers = "exchange-server/{serverRoleId}/cas-servers";
        public const string GetServerSettings = "exchange-server/{serverRoleId}/server-settings";
    }
}
