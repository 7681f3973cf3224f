using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.ServerInfo;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;
using System.Net.Http;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Lists and controls the Windows services of the server at serverIp through the back end;
    /// an empty serverIp means the back end's own server. Each control call sends the service
    /// (by its ServiceName) and returns the back end's status.
    /// </summary>
    public class ServicesServiceClient : ServiceClientBase
    {
        public SystemServicesModel GetAllServices(string serverIP)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ServicesController.GetAllServices);
            url.AddParameter("serverIp", serverIP);
            // the back end answers the list of services alone
            var services = HttpRequestHelper<System.Collections.Generic.List<SystemServiceModel>, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
            return new SystemServicesModel { SystemServices = services };
        }
        /// <summary>
        /// The stop, start, pause, continue and restart calls all share this signature and
        /// differ only by the route they call.
        /// </summary>
        public StatusModel StopService(SystemServiceModel serviceInfo, string serverIp)
        {
            return ChangeService(ServicesController.StopService, serviceInfo, serverIp);
        }
        public StatusModel StartService(SystemServiceModel serviceInfo, string serverIp)
        {
            return ChangeService(ServicesController.StartService, serviceInfo, serverIp);
        }
        public StatusModel PauseService(SystemServiceModel serviceInfo, string serverIp)
        {
            return ChangeService(ServicesController.PauseService, serviceInfo, serverIp);
        }
        public StatusModel ContinueService(SystemServiceModel serviceInfo, string serverIp)
        {
            return ChangeService(ServicesController.ContinueService, serviceInfo, serverIp);
        }
        public StatusModel RestartService(SystemServiceModel serviceInfo, string serverIp)
        {
            return ChangeService(ServicesController.RestartService, serviceInfo, serverIp);
        }
        public StatusModel SetServiceManual(SystemServiceModel serviceInfo, string serverIp)
        {
            return ChangeService(ServicesController.SetServiceManual, serviceInfo, serverIp);
        }
        public StatusModel SetServiceAutomatic(SystemServiceModel serviceInfo, string serverIp)
        {
            return ChangeService(ServicesController.SetServiceAutomatic, serviceInfo, serverIp);
        }
        public StatusModel DisableService(SystemServiceModel serviceInfo, string serverIp)
        {
            return ChangeService(ServicesController.DisableService, serviceInfo, serverIp);
        }

        private static StatusModel ChangeService(string route, SystemServiceModel serviceInfo, string serverIp)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, route);
            url.AddParameter("serverIp", serverIp);
            // the back end answers 200 with no body, or its agent's reason as the body
            var reason = HttpRequestHelper<object, SystemServiceModel>.Instance.Urlsetting(url, serviceInfo)
                                   .HttpMethod(HttpMethod.Put).Run();
            return new StatusModel { IsSuccess = reason == null, ErrorDesc = reason == null ? null : reason.ToString() };
        }
    }
}
