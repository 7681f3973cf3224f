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
            var route = "io?SkipFolders=false&SkipFiles=false" + (string.IsNullOrEmpty(path) || path == "/" ? string.Empty : "&Path=" + Uri.EscapeDataString(path ?? string.Empty));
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
    }
}
