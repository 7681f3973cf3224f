using System.Collections.Generic;
using System.Linq;
using System.Net;
using System;
using BRARENEX.Services.WCF.DataContracts;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.IO;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every call here posts a model body; folder paths and connection details travel in the body
    /// rather than in the URL.
    /// </summary>
    public class IOServiceClient : ServiceClientBase
    {
        public FileFolderListModel GetSubFolder(FileFolderSearchModel fileFolder)
        {
            var url = GetServiceUrl("Post") + "/api/io/GetSubFolder";
            return PostAsync<FileFolderListModel>(url, fileFolder);
        }

        public FileFolderListModel GetRootFolderList(FileFolderSearchModel fileFolder)
        {
            var url = GetServiceUrl("Post") + "/api/io/GetIndexFolder";
            return PostAsync<FileFolderListModel>(url, fileFolder);
        }

        /// <summary>
        /// Connectivity checks report their result through the returned StatusModel rather than by
        /// throwing.
        /// </summary>
        public StatusModel CheckUncConnectivity(UncConnectivityModel input)
        {
            var url = GetServiceUrl("Post") + "/api/io/CheckUncConnectivity";
            return PostAsync<StatusModel>(url, input);
        }

        public StatusModel CheckFtpConnectivity(FtpConnectivityModel input)
        {
            var url = GetServiceUrl("Post") + "/api/io/CheckFtpConnectivity";
            return PostAsync<StatusModel>(url, input);
        }

        /// <summary>
        /// The folders and files of a server's folder path for the server path browser, from the
        /// back end's io route (the server's drives for no path); null when the back end refuses
        /// the path.
        /// </summary>
        public DirectoryContents GetDirContents(string ip, string serverType, string path, int serverId, bool isVirtualization, int repositoryId)
        {
            // the drive "/" opens as "//" (its name and the separator)
            var folder = (path ?? string.Empty).Replace("//", "/");
            // a folder is browsed on the server of a server role (FreeSearch "serverrole:ID"): its virtualization role (the
            // roles table's 7, whose settings the back end reads for a remote server) when it holds one, else a role it holds
            var roles = folder.Length == 0 || serverId <= 0 ? null : new ServersServiceClient().GetServerRoleTypes(serverId);
            var role = roles?.FirstOrDefault(r => r.RoleId == 7) ?? roles?.FirstOrDefault();
            var route = "io?SkipFolders=false&SkipFiles=false" + (folder.Length == 0 ? string.Empty : "&Path=" + Uri.EscapeDataString(folder))
                + (role == null ? string.Empty : "&FreeSearch=serverrole:" + role.ServerRoleId);
            var response = GetResponse<JToken>(route);
            if (response.StatusCode != HttpStatusCode.OK || !(response.GenericResult is JArray))
                return null;
            var items = response.GenericResult.ToObject<List<BrowseItem>>();
            return new DirectoryContents
            {
                Directories = items.Where(i => i.IsDir).Select(i => new DirectoryContent { Name = i.Name }).ToArray(),
                Files = items.Where(i => !i.IsDir).Select(i => new FileContent { Name = i.Name, Type = FileType.File }).ToArray(),
                Parents = new ParentDirs[0]
            };
        }

        /// <summary>
        /// The thumbnail a server keeps of an item of a virtualization backup; the back end serves
        /// none, so the browser shows the item's icon.
        /// </summary>
        public byte[] GetThumb(string ip, string serverType, int serverId, string path)
        {
            return null;
        }

        /// <summary>
        /// An item of the io route's answer.
        /// </summary>
        private class BrowseItem
        {
            public string Name { get; set; }
            public bool IsDir { get; set; }
        }

        #region Server backup (Rbx)

        /// <summary>
        /// The drive groups of the server's backup at the path (the back end's analysis of the
        /// server).
        /// </summary>
        public List<BRARENEX.Web.Models.Rbx.DeviceGroup> GetBackupDeviceGroups(int serverId, string backupPath)
        {
            return Analyze<List<BRARENEX.Web.Models.Rbx.DeviceGroup>>(BRARENEX.Web.Resources.Controllers.RbxController.AnalyzeRbxServer, serverId, backupPath, null);
        }

        /// <summary>
        /// The newest backup of the server in its UNC backup store: its path and dates (the analysis lists the folders
        /// of the server's backups in the store).
        /// </summary>
        public BRARENEX.Web.Models.Rbx.RbxBackupPathModel AnalyzeBackupUncPath(int serverId, string backupPath, string userName, string password)
        {
            var found = Analyze<List<BRARENEX.Web.Models.Rbx.RbxBackupPathModel>>(BRARENEX.Web.Resources.Controllers.RbxController.AnalyzeRbxBackup, serverId, backupPath, "Folder");
            return found == null || found.Count == 0 ? new BRARENEX.Web.Models.Rbx.RbxBackupPathModel() : found.Last();
        }

        /// <summary>
        /// The path of the newest backup of the server in its FTP backup store.
        /// </summary>
        public string AnalyzeBackupFtpPath(int serverId, string ftpServerPath, string ftpPort, string userName, string password)
        {
            var found = Analyze<List<BRARENEX.Web.Models.Rbx.RbxBackupPathModel>>(BRARENEX.Web.Resources.Controllers.RbxController.AnalyzeRbxBackup, serverId, ftpServerPath, "Folder");
            return found == null || found.Count == 0 ? null : found.Last().Path;
        }

        /// <summary>
        /// The first chunk of an analysis the back end answers as {Id, Data, HasMoreData}.
        /// </summary>
        private static T Analyze<T>(string route, int serverId, string path, string type) where T : class
        {
            var url = new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BRARENEX.Common.Configurations.WebConfig.ServiceRootUrl, route);
            url.AddParameter("serverId", serverId);
            url.AddParameter("Path", path);
            if (type != null)
            {
                url.AddParameter("Type", type);
            }
            var analyzed = BRARENEX.Common.Helpers.HttpRequestHelper<BRARENEX.Web.Models.Rbx.RbxAnalyzeModel<T>, object>.Instance.Urlsetting(url)
                                   .HttpMethod(BRARENEX.Common.HttpRequest.Method.HttpMethod.Get).Run();
            return analyzed?.Data;
        }

        #endregion
    }
}
