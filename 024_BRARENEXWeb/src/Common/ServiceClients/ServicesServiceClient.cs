using BRARENEX.Web.Models;
using BRARENEX.Web.Models.ServerInfo;
using BRARENEX.Web.Models.Shared;
using System.Net.Http;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every member of this client returns null for any input, including the status calls. Callers
    /// must handle a null model or StatusModel before reading from it. The serverIp argument is
    /// never read, so an empty or malformed address produces the same null result.
    /// </summary>
    public class ServicesServiceClient : ServiceClientBase
    {
        public SystemServicesModel GetAllServices(string serverIP)
        {
            return null;
        }
        /// <summary>
        /// The stop, start, pause, continue and restart calls all share this signature and
        /// behaviour. Any one can be swapped for another without changing what callers receive.
        /// </summary>
        public StatusModel StopService(SystemServiceModel serviceInfo, string serverIp)
        {
            return null;
        }
        public StatusModel StartService(SystemServiceModel serviceInfo, string serverIp)
        {
            return null;
        }
        public StatusModel PauseService(SystemServiceModel serviceInfo, string serverIp)
        {
            return null;
        }
        public StatusModel ContinueService(SystemServiceModel serviceInfo, string serverIp)
        {
            return null;
        }
        public StatusModel RestartService(SystemServiceModel serviceInfo, string serverIp)
        {
            return null;
        }
        public StatusModel SetServiceManual(SystemServiceModel serviceInfo, string serverIp)
        {
            return null;
        }
        public StatusModel SetServiceAutomatic(SystemServiceModel serviceInfo, string serverIp)
        {
            return null;
        }
        public StatusModel DisableService(SystemServiceModel serviceInfo, string serverIp)
        {
            return null;
        }
    }
}
