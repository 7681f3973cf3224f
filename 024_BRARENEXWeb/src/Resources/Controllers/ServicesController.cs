namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's Windows services of a server (ServerInfoController, prefix
    /// "server-info"). {serverIp} is filled by the client's server address; without one the
    /// back end's own server is meant.
    /// </summary>
    public static class ServicesController
    {
        public const string GetAllServices = "server-info/{serverIp}/system-services";
        public const string StopService = "server-info/{serverIp}/system-services/stop";
        public const string StartService = "server-info/{serverIp}/system-services/start";
        public const string PauseService = "server-info/{serverIp}/system-services/pause";
        public const string ContinueService = "server-info/{serverIp}/system-services/continue";
        public const string RestartService = "server-info/{serverIp}/system-services/restart";
        public const string SetServiceManual = "server-info/{serverIp}/system-services/manual";
        public const string SetServiceAutomatic = "server-info/{serverIp}/system-services/automatic";
        public const string DisableService = "server-info/{serverIp}/system-services/disable";
    }
}
