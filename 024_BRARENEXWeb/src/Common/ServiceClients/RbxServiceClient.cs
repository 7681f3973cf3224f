using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Rbx;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;
using System.Net.Http;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Server backup settings, analysis and rebuild through the back end's RbxSettings and
    /// rbx/servers routes; the inputs' ServerId fills the route.
    /// </summary>
    public class RbxServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Gets the RBX settings.
        /// </summary>
        /// <param name="serverId">The server identifier.</param>
        public RbxSettingsModel GetRbxSettings(int serverId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RbxController.GetRbxSettings);
            url.AddParameter("serverId", serverId);
            return HttpRequestHelper<RbxSettingsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Updates the RBX settings.
        /// </summary>
        /// <param name="rbxSettings">The RBX settings.</param>
        public StatusModel UpdateRbxSettings(RbxSettingsModel rbxSettings)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RbxController.UpdateRbxSettings);
            return HttpRequestHelper<StatusModel, RbxSettingsModel>.Instance.Urlsetting(url, rbxSettings)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel DeleteRbxSettings(int serverId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RbxController.DeleteRbxSettings);
            url.AddParameter("serverId", serverId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        /// <summary>
        /// Gets the RBX servers.
        /// </summary>
        public ServersModel GetRbxServers()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RbxController.GetRbxServers);
            return HttpRequestHelper<ServersModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }


        /// <summary>
        /// Analyzes the RBX server.
        /// </summary>
        /// <param name="input">The input.</param>
        public RbxServerSummaryModel AnalyzeRbxServer(RbxBackupPathsModel input)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RbxController.AnalyzeRbxServer);
            return HttpRequestHelper<RbxServerSummaryModel, RbxBackupPathsModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Analyzes the RBX backup.
        /// </summary>
        /// <param name="input">The input.</param>
        public RbxRestoreServerModel AnalyzeRbxBackup(RbxBackupPathsModel input)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RbxController.AnalyzeRbxBackup);
            return HttpRequestHelper<RbxRestoreServerModel, RbxBackupPathsModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Rebuilds the server.
        /// </summary>
        /// <param name="input">The input.</param>
        public StatusModel RebuildServer(RbxRestoreServerModel input)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RbxController.RebuildServer);
            return HttpRequestHelper<StatusModel, RbxRestoreServerModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Put).Run();
        }


        /// <summary>
        /// Gets the RBX logging details.
        /// </summary>
        /// <param name="input">The input.</param>
        public RbxLoggingsModel GetRbxLoggingDetails(RbxLoggingSearchDto input)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RbxController.GetRbxLoggingDetails);
            return HttpRequestHelper<RbxLoggingsModel, RbxLoggingSearchDto>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }
}
