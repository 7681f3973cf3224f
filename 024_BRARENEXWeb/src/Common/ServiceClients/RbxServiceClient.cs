using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Rbx;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;
using System.Linq;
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
        public System.Collections.Generic.List<RbxServerModel> GetRbxServers()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RbxController.GetRbxServers);
            return HttpRequestHelper<System.Collections.Generic.List<RbxServerModel>, object>.Instance.Urlsetting(url)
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
            // the back end answers the job's Summary and its Logs (Source, Level, Message); a refusal reads as null
            var answer = HttpRequestHelper<Newtonsoft.Json.Linq.JObject, RbxLoggingSearchDto>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Get).Run();
            return answer == null ? null : new RbxLoggingsModel
            {
                OperationType = (string)answer["Summary"]?["Message"],
                OperationStatus = (string)answer["Summary"]?["Level"],
                LoggingList = (answer["Logs"] ?? new Newtonsoft.Json.Linq.JArray()).Select(l => new RbxLoggingModel { Provider = (string)l["Source"], Status = (string)l["Level"], ObjectName = (string)l["Message"] }).ToList()
            };
        }

        /// <summary>
        /// Adds or changes the server's backup settings (Ident 0: a new one) and gives the stored
        /// setting's id; a refusal (another setting of the server, a server being rebuilt) throws
        /// with the back end's message.
        /// </summary>
        /// <param name="rbxSettings">The RBX settings.</param>
        /// <param name="userId">The signed-in user (the back end takes it from the token).</param>
        public int SaveRbxSettings(RbxSettingsModel rbxSettings, int userId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RbxController.UpdateRbxSettings);
            var saved = HttpRequestHelper<RbxSettingsModel, RbxSettingsModel>.Instance.Urlsetting(url, rbxSettings)
                                   .HttpMethod(HttpMethod.Post).Run();
            if (saved == null || saved.Ident == 0)
            {
                throw new System.Exception(saved?.ErrorDesc ?? "The backup settings were not saved.");
            }
            return saved.Ident;
        }

        /// <summary>
        /// The backups of the server found in its backup store at the settings' path (the back
        /// end's backup analysis).
        /// </summary>
        /// <param name="serverId">The server identifier.</param>
        /// <param name="overrideSettings">The settings the restore runs with (their BackupPath is analysed).</param>
        public System.Collections.Generic.List<RbxRestoreSummaryModel> RestoreSummary(int serverId, RbxSettingsModel overrideSettings)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RbxController.AnalyzeRbxBackup);
            url.AddParameter("serverId", serverId);
            url.AddParameter("Path", overrideSettings.BackupPath);
            var analyzed = HttpRequestHelper<RbxAnalyzeModel<System.Collections.Generic.List<RbxRestoreSummaryModel>>, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
            return analyzed?.Data ?? new System.Collections.Generic.List<RbxRestoreSummaryModel>();
        }

        /// <summary>
        /// The live menu of the server's rebuild as the back end tells it (null when it tells none).
        /// </summary>
        public RbxMenuModel RbxMenu(int serverId, int? scheduledId, System.DateTime? scheduledDate, bool installDrivers)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, RbxController.RbxMenu);
            url.AddParameter("serverId", serverId);
            url.AddParameter("ScheduledId", scheduledId);
            url.AddParameter("ScheduledDate", scheduledDate);
            url.AddParameter("InstallDrivers", installDrivers);
            return HttpRequestHelper<RbxMenuModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }
}
